namespace Calnoren.UI.Device.Winform
{
    partial class CtrlDetectionDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cvDisplay = new Calnoren.UI.Model.Winform.Canvas();
            this.ctmsDisplay = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowOpConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowElements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIndividualShow = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmsDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 20);
            this.lblTitle.Text = "";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cvDisplay
            // 
            this.cvDisplay.ContextMenuStrip = this.ctmsDisplay;
            this.cvDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvDisplay.Name = "cvDisplay";
            // 
            // ctmsDisplay
            // 
            this.ctmsDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowOpConfig,
            this.tsmiShowElements,
            this.tsmiIndividualShow});
            this.ctmsDisplay.Name = "ctmsDisplay";
            // 
            // tsmiShowOpConfig
            // 
            this.tsmiShowOpConfig.CheckOnClick = true;
            this.tsmiShowOpConfig.Name = "tsmiShowOpConfig";
            this.tsmiShowOpConfig.Text = "显示操作配置";
            this.tsmiShowOpConfig.CheckedChanged += new System.EventHandler(this.tsmiShowOpConfig_CheckedChanged);
            // 
            // tsmiShowElements
            // 
            this.tsmiShowElements.CheckOnClick = true;
            this.tsmiShowElements.Name = "tsmiShowElements";
            this.tsmiShowElements.Text = "显示基元列表";
            this.tsmiShowElements.CheckedChanged += new System.EventHandler(this.tsmiShowElements_CheckedChanged);
            // 
            // tsmiIndividualShow
            // 
            this.tsmiIndividualShow.Name = "tsmiIndividualShow";
            this.tsmiIndividualShow.Text = "单独显示";
            this.tsmiIndividualShow.Click += new System.EventHandler(this.tsmiIndividualShow_Click);
            // 
            // CtrlDetectionDisplay
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.ctmsDisplay;
            this.Controls.Add(this.cvDisplay);
            this.Controls.Add(this.lblTitle);
            this.Name = "CtrlDetectionDisplay";
            this.Size = new System.Drawing.Size(300, 240);
            this.ctmsDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private Calnoren.UI.Model.Winform.Canvas cvDisplay;
        private System.Windows.Forms.ContextMenuStrip ctmsDisplay;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowOpConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowElements;
        private System.Windows.Forms.ToolStripMenuItem tsmiIndividualShow;
    }
}

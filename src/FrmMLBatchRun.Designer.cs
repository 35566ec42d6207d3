namespace Calnoren.UI.Device.Winform
{
    partial class FrmMLBatchRun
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.flpResult = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtFolder);
            this.pnlTop.Controls.Add(this.btnStart);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 36);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(6, 6);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(500, 25);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(514, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 30);
            this.btnStart.Text = "开始检测";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lstResult
            // 
            this.lstResult.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(240, 400);
            // 
            // flpResult
            // 
            this.flpResult.AutoScroll = true;
            this.flpResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpResult.Name = "flpResult";
            // 
            // FrmMLBatchRun
            // 
            this.Controls.Add(this.flpResult);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmMLBatchRun";
            this.Size = new System.Drawing.Size(800, 500);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListBox lstResult;
        private System.Windows.Forms.FlowLayoutPanel flpResult;
    }
}

namespace Calnoren.UI.Device.Winform
{
    partial class CtrlMotionCardAxisStatus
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
            this.lblAxisName = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.timerPosition = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblAxisName
            // 
            this.lblAxisName.AutoSize = true;
            this.lblAxisName.Location = new System.Drawing.Point(8, 8);
            this.lblAxisName.Name = "lblAxisName";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(8, 32);
            this.lblPosition.Name = "lblPosition";
            // 
            // timerPosition
            // 
            this.timerPosition.Enabled = true;
            this.timerPosition.Interval = 200;
            this.timerPosition.Tick += new System.EventHandler(this.timerPosition_Tick);
            // 
            // CtrlMotionCardAxisStatus
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblAxisName);
            this.Controls.Add(this.lblPosition);
            this.Name = "CtrlMotionCardAxisStatus";
            this.Size = new System.Drawing.Size(160, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAxisName;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Timer timerPosition;
    }
}

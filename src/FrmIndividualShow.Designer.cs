namespace Calnoren.UI.Device.Winform
{
    partial class FrmIndividualShow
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
            this.SuspendLayout();
            // 
            // FrmIndividualShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FrmIndividualShow";
            this.Text = "FrmIndividualShow";
            this.Load += new System.EventHandler(this.FrmIndividualShow_Load);
            this.ResumeLayout(false);
        }
    }
}

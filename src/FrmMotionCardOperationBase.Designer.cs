namespace Calnoren.UI.Device.Winform
{
    partial class FrmMotionCardOperationBase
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
            this.cmbAxis = new System.Windows.Forms.ComboBox();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.btnMoveAbs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbAxis
            // 
            this.cmbAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxis.Location = new System.Drawing.Point(12, 12);
            this.cmbAxis.Name = "cmbAxis";
            this.cmbAxis.Size = new System.Drawing.Size(120, 25);
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new System.Drawing.Point(140, 12);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(100, 25);
            // 
            // btnMoveAbs
            // 
            this.btnMoveAbs.Location = new System.Drawing.Point(248, 10);
            this.btnMoveAbs.Name = "btnMoveAbs";
            this.btnMoveAbs.Size = new System.Drawing.Size(100, 30);
            this.btnMoveAbs.Text = "绝对运动";
            this.btnMoveAbs.UseVisualStyleBackColor = true;
            this.btnMoveAbs.Click += new System.EventHandler(this.btnMoveAbs_Click);
            // 
            // FrmMotionCardOperationBase
            // 
            this.Controls.Add(this.cmbAxis);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnMoveAbs);
            this.Name = "FrmMotionCardOperationBase";
            this.Size = new System.Drawing.Size(400, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbAxis;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Button btnMoveAbs;
    }
}

namespace Calnoren.UI.Model.Winform
{
    partial class Canvas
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
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lstElements = new System.Windows.Forms.ListBox();
            this.tsTool = new System.Windows.Forms.ToolStrip();
            this.tsbSaveImage = new System.Windows.Forms.ToolStripButton();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslImageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPixel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.tsTool.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Black;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbImage.Name = "pbImage";
            this.pbImage.TabStop = false;
            this.pbImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
            this.pbImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseMove);
            this.pbImage.Resize += new System.EventHandler(this.pbImage_Resize);
            // 
            // lstElements
            // 
            this.lstElements.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstElements.Name = "lstElements";
            this.lstElements.Size = new System.Drawing.Size(180, 200);
            // 
            // tsTool
            // 
            this.tsTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSaveImage});
            this.tsTool.Name = "tsTool";
            // 
            // tsbSaveImage
            // 
            this.tsbSaveImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveImage.Name = "tsbSaveImage";
            this.tsbSaveImage.Text = "保存图片";
            this.tsbSaveImage.Click += new System.EventHandler(this.tsbSaveImage_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslImageSize,
            this.tsslPixel});
            this.ssStatus.AutoSize = false;
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(400, 22);
            // 
            // tsslImageSize
            // 
            this.tsslImageSize.Name = "tsslImageSize";
            // 
            // tsslPixel
            // 
            this.tsslPixel.Name = "tsslPixel";
            // 
            // Canvas
            // 
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.lstElements);
            this.Controls.Add(this.tsTool);
            this.Controls.Add(this.ssStatus);
            this.Name = "Canvas";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.tsTool.ResumeLayout(false);
            this.tsTool.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.ListBox lstElements;
        private System.Windows.Forms.ToolStrip tsTool;
        private System.Windows.Forms.ToolStripButton tsbSaveImage;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslImageSize;
        private System.Windows.Forms.ToolStripStatusLabel tsslPixel;
    }
}

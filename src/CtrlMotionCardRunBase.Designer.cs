namespace Calnoren.UI.Device.Winform
{
    partial class CtrlMotionCardRunBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            flpAxisStatus = new System.Windows.Forms.FlowLayoutPanel();
            buttonMotionCardOperation = new System.Windows.Forms.Button();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoScroll = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(flpAxisStatus, 0, 1);
            tlpMain.Controls.Add(buttonMotionCardOperation, 0, 0);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMain.Size = new System.Drawing.Size(718, 480);
            tlpMain.TabIndex = 5;
            // 
            // flpAxisStatus
            // 
            flpAxisStatus.AutoScroll = true;
            flpAxisStatus.AutoSize = true;
            flpAxisStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            flpAxisStatus.Location = new System.Drawing.Point(4, 46);
            flpAxisStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            flpAxisStatus.MinimumSize = new System.Drawing.Size(0, 142);
            flpAxisStatus.Name = "flpAxisStatus";
            flpAxisStatus.Size = new System.Drawing.Size(710, 211);
            flpAxisStatus.TabIndex = 11;
            // 
            // buttonMotionCardOperation
            // 
            buttonMotionCardOperation.Location = new System.Drawing.Point(4, 4);
            buttonMotionCardOperation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            buttonMotionCardOperation.Name = "buttonMotionCardOperation";
            buttonMotionCardOperation.Size = new System.Drawing.Size(113, 34);
            buttonMotionCardOperation.TabIndex = 12;
            buttonMotionCardOperation.Text = "板卡操作";
            buttonMotionCardOperation.UseVisualStyleBackColor = true;
            buttonMotionCardOperation.Click += buttonMotionCardOperation_Click;
            // 
            // CtrlMotionCardRunBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "CtrlMotionCardRunBase";
            Size = new System.Drawing.Size(718, 480);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpAxisStatus;
        private System.Windows.Forms.Button buttonMotionCardOperation;
    }
}

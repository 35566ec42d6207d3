namespace Calnoren.UI.Device.Winform
{
    partial class CtrlMotionCardIOStatus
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
            components = new System.ComponentModel.Container();
            groupBoxIOOut = new System.Windows.Forms.GroupBox();
            flpOutput = new System.Windows.Forms.FlowLayoutPanel();
            groupBoxIOIn = new System.Windows.Forms.GroupBox();
            flpInput = new System.Windows.Forms.FlowLayoutPanel();
            timerIOStatus = new System.Windows.Forms.Timer(components);
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            groupBoxIOOut.SuspendLayout();
            groupBoxIOIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxIOOut
            // 
            groupBoxIOOut.AutoSize = true;
            groupBoxIOOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            groupBoxIOOut.Controls.Add(flpOutput);
            groupBoxIOOut.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxIOOut.Location = new System.Drawing.Point(0, 0);
            groupBoxIOOut.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            groupBoxIOOut.Name = "groupBoxIOOut";
            groupBoxIOOut.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBoxIOOut.Size = new System.Drawing.Size(470, 156);
            groupBoxIOOut.TabIndex = 8;
            groupBoxIOOut.TabStop = false;
            groupBoxIOOut.Text = "数字量输出";
            // 
            // flpOutput
            // 
            flpOutput.AutoScroll = true;
            flpOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            flpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            flpOutput.Location = new System.Drawing.Point(4, 20);
            flpOutput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            flpOutput.Name = "flpOutput";
            flpOutput.Size = new System.Drawing.Size(462, 132);
            flpOutput.TabIndex = 0;
            // 
            // groupBoxIOIn
            // 
            groupBoxIOIn.AutoSize = true;
            groupBoxIOIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            groupBoxIOIn.Controls.Add(flpInput);
            groupBoxIOIn.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxIOIn.Location = new System.Drawing.Point(0, 0);
            groupBoxIOIn.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            groupBoxIOIn.Name = "groupBoxIOIn";
            groupBoxIOIn.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBoxIOIn.Size = new System.Drawing.Size(470, 160);
            groupBoxIOIn.TabIndex = 7;
            groupBoxIOIn.TabStop = false;
            groupBoxIOIn.Text = "数字量输入";
            // 
            // flpInput
            // 
            flpInput.AutoScroll = true;
            flpInput.AutoSize = true;
            flpInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            flpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            flpInput.Location = new System.Drawing.Point(4, 20);
            flpInput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            flpInput.Name = "flpInput";
            flpInput.Size = new System.Drawing.Size(462, 136);
            flpInput.TabIndex = 0;
            // 
            // timerIOStatus
            // 
            timerIOStatus.Enabled = true;
            timerIOStatus.Interval = 200;
            timerIOStatus.Tick += RefreshIOStatus;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBoxIOIn);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(groupBoxIOOut);
            splitContainer1.Size = new System.Drawing.Size(470, 322);
            splitContainer1.SplitterDistance = 160;
            splitContainer1.SplitterWidth = 6;
            splitContainer1.TabIndex = 11;
            // 
            // CtrlMotionCardIOStatus
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(splitContainer1);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "CtrlMotionCardIOStatus";
            Size = new System.Drawing.Size(470, 322);
            groupBoxIOOut.ResumeLayout(false);
            groupBoxIOIn.ResumeLayout(false);
            groupBoxIOIn.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion 

        private System.Windows.Forms.GroupBox groupBoxIOIn;
        private System.Windows.Forms.GroupBox groupBoxIOOut;
        private System.Windows.Forms.Timer timerIOStatus;
        private System.Windows.Forms.FlowLayoutPanel flpInput;
        private System.Windows.Forms.FlowLayoutPanel flpOutput;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}

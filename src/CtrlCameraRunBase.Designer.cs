namespace Calnoren.UI.Device.Winform
{
    partial class CtrlCameraRunBase
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlCameraRunBase));
            this.toolStripOperation = new System.Windows.Forms.ToolStrip();
            this.tssBtnCameraOp = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiVideoMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTxtExposure = new System.Windows.Forms.ToolStripTextBox();
            this.tsBtnModifyExposure = new System.Windows.Forms.ToolStripButton();
            this.tsmiBtnExecuteOpConfig = new System.Windows.Forms.ToolStripButton();
            this.ctmsVisibleControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowOpBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowElements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowOpConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tscOpConfig = new System.Windows.Forms.ToolStripContainer();
            this.propGridOpConfig = new System.Windows.Forms.PropertyGrid();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tsbtnDeviceReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperation.SuspendLayout();
            this.ctmsVisibleControl.SuspendLayout();
            this.tscOpConfig.ContentPanel.SuspendLayout();
            this.tscOpConfig.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperation
            // 
            this.toolStripOperation.AutoSize = false;
            this.toolStripOperation.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripOperation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.toolStripOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssBtnCameraOp,
            this.tsTxtExposure,
            this.tsBtnModifyExposure,
            this.tsmiBtnExecuteOpConfig,
            this.tsbtnDeviceReset});
            this.toolStripOperation.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperation.Name = "toolStripOperation";
            this.toolStripOperation.Size = new System.Drawing.Size(558, 25);
            this.toolStripOperation.Stretch = true;
            this.toolStripOperation.TabIndex = 0;
            this.toolStripOperation.Text = "toolStrip1";
            // 
            // tssBtnCameraOp
            // 
            this.tssBtnCameraOp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssBtnCameraOp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVideoMode});
            this.tssBtnCameraOp.Image = ((System.Drawing.Image)(resources.GetObject("tssBtnCameraOp.Image")));
            this.tssBtnCameraOp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBtnCameraOp.Name = "tssBtnCameraOp";
            this.tssBtnCameraOp.Size = new System.Drawing.Size(61, 22);
            this.tssBtnCameraOp.Text = "拍    照";
            this.tssBtnCameraOp.ToolTipText = "相机模式";
            this.tssBtnCameraOp.DropDownClosed += new System.EventHandler(this.tssBtnCameraOp_DropDownClosed);
            this.tssBtnCameraOp.DropDownOpening += new System.EventHandler(this.tssBtnCameraOp_DropDownOpening);
            this.tssBtnCameraOp.Click += new System.EventHandler(this.tssBtnCameraOp_Click);
            // 
            // tsmiVideoMode
            // 
            this.tsmiVideoMode.CheckOnClick = true;
            this.tsmiVideoMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiVideoMode.Name = "tsmiVideoMode";
            this.tsmiVideoMode.Size = new System.Drawing.Size(126, 22);
            this.tsmiVideoMode.Text = "视频模式";
            this.tsmiVideoMode.CheckedChanged += new System.EventHandler(this.tsmiVideoMode_CheckedChanged);
            // 
            // tsTxtExposure
            // 
            this.tsTxtExposure.Name = "tsTxtExposure";
            this.tsTxtExposure.Size = new System.Drawing.Size(100, 25);
            // 
            // tsBtnModifyExposure
            // 
            this.tsBtnModifyExposure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnModifyExposure.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnModifyExposure.Image")));
            this.tsBtnModifyExposure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnModifyExposure.Name = "tsBtnModifyExposure";
            this.tsBtnModifyExposure.Size = new System.Drawing.Size(63, 22);
            this.tsBtnModifyExposure.Text = "修改曝光";
            this.tsBtnModifyExposure.Click += new System.EventHandler(this.tsBtnModifyExposure_Click);
            // 
            // tsmiBtnExecuteOpConfig
            // 
            this.tsmiBtnExecuteOpConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiBtnExecuteOpConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsmiBtnExecuteOpConfig.Image")));
            this.tsmiBtnExecuteOpConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiBtnExecuteOpConfig.Name = "tsmiBtnExecuteOpConfig";
            this.tsmiBtnExecuteOpConfig.Size = new System.Drawing.Size(89, 22);
            this.tsmiBtnExecuteOpConfig.Text = "执行操作配置";
            this.tsmiBtnExecuteOpConfig.Click += new System.EventHandler(this.tsmiBtnExecuteOpConfig_Click);
            // 
            // ctmsVisibleControl
            // 
            this.ctmsVisibleControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowToolBar,
            this.tsmiShowOpBar,
            this.tsmiShowElements,
            this.tsmiShowStatusBar,
            this.tsmiShowOpConfig});
            this.ctmsVisibleControl.Name = "ctmsVisibleControl";
            this.ctmsVisibleControl.Size = new System.Drawing.Size(149, 114);
            // 
            // tsmiShowToolBar
            // 
            this.tsmiShowToolBar.CheckOnClick = true;
            this.tsmiShowToolBar.Name = "tsmiShowToolBar";
            this.tsmiShowToolBar.Size = new System.Drawing.Size(148, 22);
            this.tsmiShowToolBar.Text = "显示工具栏";
            this.tsmiShowToolBar.CheckedChanged += new System.EventHandler(this.tsmiShowToolBar_CheckedChanged);
            // 
            // tsmiShowOpBar
            // 
            this.tsmiShowOpBar.CheckOnClick = true;
            this.tsmiShowOpBar.Name = "tsmiShowOpBar";
            this.tsmiShowOpBar.Size = new System.Drawing.Size(148, 22);
            this.tsmiShowOpBar.Text = "显示操作栏";
            this.tsmiShowOpBar.CheckedChanged += new System.EventHandler(this.tsmiShowOpBar_CheckedChanged);
            // 
            // tsmiShowElements
            // 
            this.tsmiShowElements.CheckOnClick = true;
            this.tsmiShowElements.Name = "tsmiShowElements";
            this.tsmiShowElements.Size = new System.Drawing.Size(148, 22);
            this.tsmiShowElements.Text = "显示基元列表";
            this.tsmiShowElements.CheckedChanged += new System.EventHandler(this.tsmiShowElements_CheckedChanged);
            // 
            // tsmiShowStatusBar
            // 
            this.tsmiShowStatusBar.CheckOnClick = true;
            this.tsmiShowStatusBar.Name = "tsmiShowStatusBar";
            this.tsmiShowStatusBar.Size = new System.Drawing.Size(148, 22);
            this.tsmiShowStatusBar.Text = "显示状态栏";
            this.tsmiShowStatusBar.CheckedChanged += new System.EventHandler(this.tsmiShowStatusBar_CheckedChanged);
            // 
            // tsmiShowOpConfig
            // 
            this.tsmiShowOpConfig.CheckOnClick = true;
            this.tsmiShowOpConfig.Name = "tsmiShowOpConfig";
            this.tsmiShowOpConfig.Size = new System.Drawing.Size(148, 22);
            this.tsmiShowOpConfig.Text = "显示操作配置";
            this.tsmiShowOpConfig.CheckedChanged += new System.EventHandler(this.tsmiShowOpConfig_CheckedChanged);
            // 
            // tscOpConfig
            // 
            // 
            // tscOpConfig.ContentPanel
            // 
            this.tscOpConfig.ContentPanel.Controls.Add(this.propGridOpConfig);
            this.tscOpConfig.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tscOpConfig.ContentPanel.Size = new System.Drawing.Size(558, 223);
            this.tscOpConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tscOpConfig.Location = new System.Drawing.Point(0, 375);
            this.tscOpConfig.Margin = new System.Windows.Forms.Padding(4);
            this.tscOpConfig.Name = "tscOpConfig";
            this.tscOpConfig.Size = new System.Drawing.Size(558, 248);
            this.tscOpConfig.TabIndex = 1;
            this.tscOpConfig.Text = "toolStripContainer1";
            this.tscOpConfig.Visible = false;
            // 
            // propGridOpConfig
            // 
            this.propGridOpConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridOpConfig.Location = new System.Drawing.Point(0, 0);
            this.propGridOpConfig.Margin = new System.Windows.Forms.Padding(4);
            this.propGridOpConfig.Name = "propGridOpConfig";
            this.propGridOpConfig.Size = new System.Drawing.Size(558, 223);
            this.propGridOpConfig.TabIndex = 0;
            this.propGridOpConfig.ToolbarVisible = false;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(558, 350);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(558, 375);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripOperation);
            // 
            // tsbtnDeviceReset
            // 
            this.tsbtnDeviceReset.BackColor = System.Drawing.Color.Khaki;
            this.tsbtnDeviceReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDeviceReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeviceReset.Image")));
            this.tsbtnDeviceReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeviceReset.Name = "tsbtnDeviceReset";
            this.tsbtnDeviceReset.Size = new System.Drawing.Size(63, 22);
            this.tsbtnDeviceReset.Text = "设备重置";
            this.tsbtnDeviceReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDeviceReset.Click += new System.EventHandler(this.tsbtnDeviceReset_Click);
            // 
            // CtrlCameraRunBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.ctmsVisibleControl;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.tscOpConfig);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CtrlCameraRunBase";
            this.Size = new System.Drawing.Size(558, 623);
            this.toolStripOperation.ResumeLayout(false);
            this.toolStripOperation.PerformLayout();
            this.ctmsVisibleControl.ResumeLayout(false);
            this.tscOpConfig.ContentPanel.ResumeLayout(false);
            this.tscOpConfig.ResumeLayout(false);
            this.tscOpConfig.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStripOperation;
        private System.Windows.Forms.ToolStripSplitButton tssBtnCameraOp;
        private System.Windows.Forms.ToolStripTextBox tsTxtExposure;
        private System.Windows.Forms.ToolStripButton tsBtnModifyExposure;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoMode;
        private System.Windows.Forms.ContextMenuStrip ctmsVisibleControl;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowToolBar;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowOpBar;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowElements;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowStatusBar;
        private System.Windows.Forms.ToolStripButton tsmiBtnExecuteOpConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowOpConfig;
        private System.Windows.Forms.ToolStripContainer tscOpConfig;
        private System.Windows.Forms.PropertyGrid propGridOpConfig;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton tsbtnDeviceReset;
    }
}

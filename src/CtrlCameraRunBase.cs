/*
 * Hosts a camera's live view in a Canvas and keeps it in step with the camera's image, element and
 * mode events. Image and element callbacks arrive with a set id: elements whose set id matches the
 * last shown image are drawn at once, and earlier ones are buffered until that image arrives. A
 * shared lock orders the two callbacks. Toolbar buttons and a context menu drive snapshots, video
 * mode, exposure, a property-grid operation config, device reset and the visibility of each bar.
 * Camera events are attached in the Load handler and detached in OnCustomizedDispose.
 */
using System;
using System.Collections.Generic;
using Calnoren.Common.Base;
using Calnoren.Common.Device;
using Calnoren.Common.Factory;
using Calnoren.Common.Helper;
using Calnoren.UI.Model.Winform;
using System.Drawing;
using Calnoren.Common.Interface;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 处理基类
    /// </summary>
    public partial class CtrlCameraRunBase : DeviceRunFrmBase
    {
        /// <summary>
        /// 显示的画布
        /// </summary>
        public Canvas CvImage { get; set; }

        /// <summary>
        /// Buffers elements that arrived before their image, keyed by set id; it is cleared before
        /// each insert, so it holds at most one entry.
        /// </summary>
        private readonly Dictionary<string, List<IShapeElement>> _eleBufferDict = new Dictionary<string, List<IShapeElement>>();

        /// <summary>
        /// Set id of the last image shown with a non-blank id; written by the image callback and
        /// read by the element callback.
        /// </summary>
        private volatile string _setId = "";

        /// <summary>
        /// Held by both callbacks so that buffering, draining and replacing canvas elements never
        /// interleave.
        /// </summary>
        private object eleUpdateLock = new();

        /// <summary>
        /// 记录显示的时间
        /// </summary>
        private DateTime _showTime = DateTime.Now;
        /// <summary>
        /// Parameterless path: the canvas goes straight into this control rather than the
        /// container's content panel, and no camera events are attached.
        /// </summary>
        public CtrlCameraRunBase()
        {
            InitializeComponent();
            CvImage = new Canvas
            {
                IsShowElementList = false, //设置不显示元素列表
                IsShowROITool = false, //设置不显示ROI工具
                Dock = DockStyle.Fill,
            };
            this.Controls.Add(CvImage);
            CvImage.ContextMenuStrip = ctmsVisibleControl;
        }

        /// <summary>
        /// 取得设备
        /// </summary>
        protected CameraBase Camera => Device as CameraBase;
        /// <summary>
        /// Camera events are hooked in Load rather than here, so the handlers start only once the
        /// control is loaded.
        /// </summary>
        public CtrlCameraRunBase(IDevice device) : base(device)
        {
            InitializeComponent();
            CvImage = new Canvas
            {
                Dock = DockStyle.Fill,
            };
            toolStripContainer1.ContentPanel.Controls.Add(CvImage);
            CvImage.ContextMenuStrip = ctmsVisibleControl;

            //这里这里处理因为在winform组件编辑界面加载组件，OnImageUpdated空引用异常的问题
            this.Load += (s, e) =>
            {
                CvImage.IsShowElementList = false; //设置不显示元素列表
                CvImage.IsShowROITool = false; //设置不显示ROI工具
                Camera.OnImageUpdated += Camera_UpdateShowImage; //注册图片更新委托
                Camera.OnElementsUpdated += Camera_OnElementsUpdated; //注册元素更新委托
                Camera.OnCameraOpModeChanged += Camera_OnCameraOpModeChanged;
            };
           
            Device = device;

            // The menu items start unchecked, so setting everything to false here raises no
            // CheckedChanged handlers.
            InitialToolBarVisible(); //初始化工具栏显示
            // Mono sizes a tool strip text box to its text, which leaves the empty box with no width.
            tsTxtExposure.Control.MinimumSize = new Size(100, 0);

            //显示设备下支持的操作配置类型
            var deviceAttr = Camera.GetType().GetCustomAttribute<DeviceAttribute>();
            // A device class without DeviceAttribute, or with a blank TypeCode, falls back to the
            // base camera config.
            var typeCode = deviceAttr?.TypeCode;
            if (string.IsNullOrWhiteSpace(typeCode))
            {
                // The same object is shown in the property grid and later passed to Snapshot, so
                // grid edits take effect on the next execute.
                propGridOpConfig.SelectedObject = (OpConfig = new CameraOperationConfigBase());
            }
            else
            {
                propGridOpConfig.SelectedObject = (OpConfig = ConfigFactory.GetOperationConfig(typeCode));
            }
        }

        /// <summary>
        /// 相机元素更新时响应
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="eleList"></param>
        protected virtual void Camera_OnElementsUpdated(CameraBase camera, List<IShapeElement> eleList, string setId)
        {
            // An empty list returns before any work, leaving the canvas unchanged.
            if (eleList.Count == 0) return;
            // Only groups present in the new list are replaced. For example, with groups 1 and 2
            // on the canvas and a new list holding only group 2, group 2 is swapped and group 1
            // stays.
            var groupIndexs = eleList.Select(u => u.GroupIndex).Distinct().ToList();

            // Before the canvas handle exists, updates are dropped rather than buffered.
            if (CvImage.IsHandleCreated)
            {
                lock (eleUpdateLock)
                {
                    // A blank set id means no pairing with an image, so elements are applied
                    // immediately.
                    if (string.IsNullOrWhiteSpace(setId))
                    {
                        CvImage.Elements.Where(u => groupIndexs.Contains(u.GroupIndex)).ToList().ForEach(u => { CvImage.Elements.Remove(u); });
                        eleList.ForEach(e => CvImage.Elements.Add(e));
                    }
                    else
                    {
                        // The matching image has already been shown, so the elements belong to it.
                        if (_setId == setId)
                        {
                            //下面的写法是会把元素列表里面的基元清除，但并不会触发释放动作
                            CvImage.Elements.Where(u => groupIndexs.Contains(u.GroupIndex)).ToList().ForEach(u => { CvImage.Elements.Remove(u); });
                            eleList.ForEach(e => CvImage.Elements.Add(e));
                        }
                        else //元素更新在前、图片更新在后时，这里先不更新基元
                        {
                            // Elements arrived before their image: buffer them by setId and apply
                            // them when that image arrives. Only the latest set is kept, so sets
                            // whose image was passed over or never came do not pile up.
                            _eleBufferDict.Clear();
                            _eleBufferDict[setId] = new List<IShapeElement>(eleList);
                        }
                    }

                    // Marshals the repaint onto the UI thread. It also runs after buffering, when
                    // nothing on the canvas has changed.
                    Invoke(new Action(() =>
                    {
                        this.Refresh();
                    }));
                }
            }
            
        }

        /// <summary>
        /// 图片更新时回调
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="image"></param>
        protected virtual void Camera_UpdateShowImage(CameraBase camera, Bitmap image, string setId)
        {
            // A blank set id leaves the previous _setId in place.
            if (!string.IsNullOrWhiteSpace(setId))
                _setId = setId;
            if (CvImage.IsHandleCreated)
            {
                CvImage.LoadImage(image);
                // Signals the camera's ImageShowedHandle once the image has been loaded.
                camera.ImageShowedHandle.Set();

                // In video mode, the split button shows the milliseconds elapsed since the
                // previous frame.
                if (camera.OpMode == EnumHelper.CameraOpMode.Video)
                {
                    //显示帧率
                    var dt = DateTime.Now;
                    Invoke(new Action(() =>
                    {
                        // Splitting on '|' drops the previous interval. For example, "X | 33"
                        // followed by a frame 40 ms later becomes "X | 40".
                        var text = tssBtnCameraOp.Text.Split('|');
                        tssBtnCameraOp.Text = text[0].Trim() + " | " + ((int)(dt - _showTime).TotalMilliseconds).ToString();
                    }));
                    // Updated only in video mode, so the first interval after switching modes
                    // counts from the last video frame or from construction.
                    _showTime = dt;
                }
                //这里下面的写法目前是为了保证元素更新与图片更新的顺序对应关系
                lock (eleUpdateLock)
                {
                    // Elements buffered for this image's set id are applied now, restoring the
                    // order image first, elements second.
                    if (!string.IsNullOrWhiteSpace(setId) && _eleBufferDict.ContainsKey(setId)) //先不更新基元
                    {
                        // Unlike the group-wise replace in the element callback, this removes
                        // every element before adding the buffered set.
                        CvImage.Elements.Clear();
                        _eleBufferDict[setId].ForEach(e => CvImage.Elements.Add(e));
                        _eleBufferDict.Remove(setId);
                    }
                }
            }
        }

        /// <summary>
        /// 自定义释放
        /// </summary>
        public override void OnCustomizedDispose()
        {
            // Mirrors the subscriptions made in the Load handler.
            if (Camera != null)
            {
                Camera.OnImageUpdated -= Camera_UpdateShowImage;
                Camera.OnElementsUpdated -= Camera_OnElementsUpdated;
                Camera.OnCameraOpModeChanged -= Camera_OnCameraOpModeChanged;
            }
        }
        /// <summary>
        /// 采集图片按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssBtnCameraOp_Click(object sender, EventArgs e)
        {
            // Snapshot only when the camera is opened and in snap mode; the not-opened message is
            // shown only when the camera is not opened, and an opened camera in video mode does nothing.
            if (Camera.CurrentState == EnumHelper.DeviceState.Opened && Camera.OpMode == EnumHelper.CameraOpMode.Snap)
            {
                // This snapshot takes no operation config, unlike the execute-config button.
                Camera.Snapshot();
            }
            else if (Camera.CurrentState != EnumHelper.DeviceState.Opened)
            {
                MessageBox.Show(Camera.Name + "不在开启状态");
            }
        }

        /// <summary>
        /// 采集模式更改时触发
        /// </summary>
        private void Camera_OnCameraOpModeChanged()
        {
            // The handler may run off the UI thread, so the text and check state are set through
            // Invoke.
            Invoke(new Action(() =>
            {
                if (Camera.OpMode == EnumHelper.CameraOpMode.Snap)
                {
                    tssBtnCameraOp.Text = "拍    照";
                    // Changing Checked here raises tsmiVideoMode_CheckedChanged, which assigns
                    // OpMode to the value it already has.
                    tsmiVideoMode.Checked = false;
                }
                else
                {
                    tssBtnCameraOp.Text = "视频模式";
                    tsmiVideoMode.Checked = true;
                }
            }));
        }

        /// <summary>
        /// The menu item has CheckOnClick, so this runs after each click and also whenever code
        /// sets Checked.
        /// </summary>
        private void tsmiVideoMode_CheckedChanged(object sender, EventArgs e)
        {
            //经过远程操作增加了判断条件
            if (Camera.CurrentState != EnumHelper.DeviceState.Opened && tsmiVideoMode.Checked)
            {
                MessageBox.Show(Camera.Name + "不在开启状态");
                // Setting Checked to false re-enters this handler, which sets Snap mode. The outer
                // call then sets Snap again.
                tsmiVideoMode.Checked = false;
            }

            if (tsmiVideoMode.Checked)
            {
                Camera.OpMode = EnumHelper.CameraOpMode.Video;
            }
            else
            {
                Camera.OpMode = EnumHelper.CameraOpMode.Snap;
            }
        }

        private void tsBtnModifyExposure_Click(object sender, EventArgs e)
        {
            // The text is parsed with float.TryParse in the current culture. Text that does not
            // parse, or a camera that is not opened, does nothing and shows no message.
            var exposureText = tsTxtExposure.Text.Trim();
            if (float.TryParse(exposureText, out float exposure))
            {
                if (Camera.CurrentState == EnumHelper.DeviceState.Opened)
                {
                    Camera.UploadOperationConfig(new CameraOperationConfigBase { Exposure = exposure });
                }
            }
        }

        /// <summary>
        /// 下拉时鼠标单击事件无效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssBtnCameraOp_DropDownOpening(object sender, EventArgs e)
        {
            // While the dropdown is open, clicks on the button part do not snapshot.
            tssBtnCameraOp.Click -= tssBtnCameraOp_Click;
        }

        /// <summary>
        /// 下拉结束后，运行鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssBtnCameraOp_DropDownClosed(object sender, EventArgs e)
        {
            //解除注册，避免重复注册
            tssBtnCameraOp.Click -= tssBtnCameraOp_Click;
            // Removing first keeps exactly one subscription, even if DropDownClosed fires without
            // a matching DropDownOpening.
            tssBtnCameraOp.Click += tssBtnCameraOp_Click;
        }

        /// <summary>
        /// 是否显示图像操作工具栏
        /// </summary>
        public bool IsShowOperationBar
        {
            get => toolStripOperation.Visible;
            // Setting Checked raises tsmiShowOpBar_CheckedChanged, which writes the same value
            // back. Because Checked does not change a second time, the chain stops there. The
            // other IsShow properties follow the same pattern.
            set => tsmiShowOpBar.Checked = toolStripOperation.Visible = value;
        }

        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        public bool IsShowToolBar
        {
            get => CvImage.IsShowToolBar;
            set => tsmiShowToolBar.Checked = CvImage.IsShowToolBar = value;
        }

        /// <summary>
        /// 是否显示基元列表
        /// </summary>
        public bool IsShowElements
        {
            get => CvImage.IsShowElementList;
            set => tsmiShowElements.Checked = CvImage.IsShowElementList = value;
        }

        /// <summary>
        /// 是否显示状态栏
        /// </summary>
        public bool IsShowStatusBar
        {
            get => CvImage.IsShowStatusBar;
            set => tsmiShowStatusBar.Checked = CvImage.IsShowStatusBar = value;
        }

        /// <summary>
        /// 初始化各工具栏显示
        /// </summary>
        private void InitialToolBarVisible()
        {
            // Chained assignment runs right to left, so the operation bar is hidden first.
            IsShowElements = IsShowStatusBar = IsShowToolBar = IsShowOperationBar = false;
           
        }

        private void tsmiShowToolBar_CheckedChanged(object sender, EventArgs e)
        {
            IsShowToolBar = tsmiShowToolBar.Checked;
        }

        private void tsmiShowOpBar_CheckedChanged(object sender, EventArgs e)
        {
            IsShowOperationBar = tsmiShowOpBar.Checked;
            // Under Mono a tool strip hidden before its panel was shown is drawn, and makes room in
            // the container, only once it is added to the panel anew.
            toolStripContainer1.TopToolStripPanel.Controls.Remove(toolStripOperation);
            // Removing and re-adding the strip runs each time this handler fires, on every
            // platform.
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStripOperation);
        }

        private void tsmiShowElements_CheckedChanged(object sender, EventArgs e)
        {
            IsShowElements = tsmiShowElements.Checked;
        }

        private void tsmiShowStatusBar_CheckedChanged(object sender, EventArgs e)
        {
            IsShowStatusBar = tsmiShowStatusBar.Checked;
        }

        private void tsmiShowOpConfig_CheckedChanged(object sender, EventArgs e)
        {
           // The config panel has no backing property and starts hidden in the designer.
           tscOpConfig.Visible =  tsmiShowOpConfig.Checked;
        }

        /// 配置选项显示

        /// <summary>
        /// 取得或设置操作配置中的项
        /// </summary>
        public IOperationConfig OpConfig { get; set; }

        /// <summary>
        /// 执行操作配置对应的采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void tsmiBtnExecuteOpConfig_Click(object sender, EventArgs e)
        {
            // The button is disabled until the background snapshot ends, so a second click cannot
            // start an overlapping run.
            tsmiBtnExecuteOpConfig.Enabled = false;
            await Task.Run(() =>
            {
                try
                {
                    // Runs on a thread-pool thread with the shared OpConfig object. Its exceptions
                    // are logged rather than rethrown, so the async void handler does not fault.
                    Camera.Snapshot(OpConfig);
                }
                catch (Exception exception)
                {
                    CommonLogger.LogAsync(DateTime.Now, EnumHelper.LogLevel.Error, Camera.Name + "执行取像异常：" + ExceptionHelper.GetExceptionMessage(exception));
                }

            });
            // Runs after the await on the UI context, whether the snapshot succeeded or failed.
            tsmiBtnExecuteOpConfig.Enabled = true;
        }

        private void tsbtnDeviceReset_Click(object sender, EventArgs e)
        {
            //重连就是用断开连接逻辑，然后回连
            using FrmDeviceReset dr = new FrmDeviceReset(this.Device);
            // The dialog is modal, and `using` disposes it when this handler returns.
            dr.ShowDialog();
        }
    }
}

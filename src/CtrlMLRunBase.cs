/*
 * A user control for a machine-learning device that lays out a grid of detection displays from the
 * device's initial config and lets the user edit and run an operation config. The device
 * constructor's Load handler builds the grid and then signals _loadDoneHandle, and
 * ApplyPersistenceSet waits on that signal before matching saved entries to displays. Events from
 * the displays open new pages or show and hide the op-config panel. RefreshUIIn100 passes timer
 * ticks on to every display at the configured interval.
 */
namespace Calnoren.UI.Device.Winform
{
    using Common.Base;
    using Common.Helper;
    using Common.Interface;
    using Common.Model;
    using Model.Winform;
    using Sunny.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class CtrlMLRunBase : DeviceRunFrmBase
    {
        /// <summary>
        /// The single operation config that the PropertyGrid edits in place and that RunMLWrap
        /// passes to ML.Run, so grid edits take effect on the next run.
        /// </summary>
        private MLOperationConfigBase OpConfig = new MLOperationConfigBase();
        /// <summary>
        /// 行数
        /// </summary>
        private int rows = 1;
        /// <summary>
        /// 列数
        /// </summary>
        private int cols = 1;
        
        private List<CtrlDetectionDisplay> displayList = new List<CtrlDetectionDisplay>();
        
        /// <summary>
        /// Starts unsignalled and is set only by the Load handler in the device constructor.
        /// </summary>
        private ManualResetEvent _loadDoneHandle = new ManualResetEvent(false);
        /// <summary>
        /// Holds one persistence entry per display, filled by GetPersistenceParam and read back by
        /// ApplyPersistenceSet.
        /// </summary>
        public override IDockPersistenceParam PersistenceParam { get; set; } =
            new MLRunFormPersistenceParam();
        public class MLRunFormPersistenceParam : DockPersistenceParamBase
        {
            public List<CtrlDetectionDisplay.DetectDisplayPersistence> PList { get; set; } =
                new List<CtrlDetectionDisplay.DetectDisplayPersistence>();
        }
        public CtrlMLRunBase()
        {
            InitializeComponent();
        }

        public CtrlMLRunBase(IDevice device) : base(device)
        {
            InitializeComponent();
            Device = device;
            // The layout must be built before the handle is set, because ApplyPersistenceSet looks
            // up displays in displayList as soon as it is released.
            Load += (s, e) =>
            {
                InitialLayout();
                _loadDoneHandle.Set();
            };
        }

        /// <summary>
        /// Null when the device is not a MachineLearningBase; iConfig is then null too, and
        /// InitialLayout builds nothing.
        /// </summary>
        protected MachineLearningBase ML => Device as MachineLearningBase;
        
        private MLInitialConfigBase iConfig => (ML?.InitialConfig as MLInitialConfigBase);

        private async void btnExecuteOpConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the run finishes, so the user cannot start a second
            // run while one is in progress.
            btnExecuteOpConfig.Enabled = false;
            await RunMLWrap();
            btnExecuteOpConfig.Enabled = true;
        }

        private async Task RunMLWrap()
        {
            // ML.Run runs on a thread-pool thread. Its exceptions are caught inside the task and
            // shown, so the await always completes and the button is enabled again.
            await Task.Run(() =>
            {
                try
                {
                    ML.Run(OpConfig);
                    
                }
                catch (Exception e)
                {
                    MessageBox.Show(ExceptionHelper.GetExceptionMessage(e));
                }
            });
        }

        public override void OnCustomizedDispose()
        {
            base.OnCustomizedDispose();
            // Before Load, or with no initial config, displayList is still empty.
            displayList.ForEach(u => u.CustomizedDispose());
            // Disposed after the displays.
            _loadDoneHandle.Dispose();
        }
        public int Rows
        {
            get => rows;
            set
            {
                // Any value of 1 or less, such as 0 or -3, is stored as 1, so the grid always has
                // at least one row.
                if (value <= 1)
                {
                    rows = 1;
                }
                else
                {
                    rows = value;
                }
            }
        }
        public int Cols
        {
            get => cols;
            set
            {
                if (value <= 1)
                {
                    cols = 1;
                }
                else
                {
                    cols = value;
                }
            }
        }
        private void InitialLayout()
        {
            if(iConfig == null)
                return;
            // Grid size is the furthest right and bottom edge of any cell, e.g. a cell at X=1 with
            // Width=2 gives 3 columns. An empty settings collection gives a 1 x 1 grid.
            Cols = iConfig.DetectionDisplaySettingCollection.Max(u => (int?)(u.AreaRect.X + u.AreaRect.Width)) ?? 1;
            Rows = iConfig.DetectionDisplaySettingCollection.Max(u => (int?)(u.AreaRect.Y + u.AreaRect.Height)) ?? 1;
            tableDisplay.ColumnCount = Cols;
            tableDisplay.RowCount = Rows;
            tableDisplay.ColumnStyles.Clear();
            for (int i = 0; i < Cols; i++)
            {
                ColumnStyle cs = new ColumnStyle();
                cs.SizeType = SizeType.Percent;
                // Percent styles are relative weights, so equal fractions give equal tracks; with
                // 3 columns each weight is 0.333.
                cs.Width = 1.0f / Cols;
                tableDisplay.ColumnStyles.Add(cs);
            }
            tableDisplay.RowStyles.Clear();
            for (int i = 0; i < Rows; i++)
            {
                RowStyle rs = new RowStyle();
                rs.SizeType = SizeType.Percent;
                rs.Height = 1.0f / Rows;
                tableDisplay.RowStyles.Add(rs);
            }
            // The old controls are removed and a new list is started, so a second call rebuilds
            // the grid rather than adding to it.
            tableDisplay.Controls.Clear();
            displayList = new List<CtrlDetectionDisplay>();
            iConfig.DetectionDisplaySettingCollection.ForEach(u =>
            {
                var display = new CtrlDetectionDisplay(ML);
                // A single-row cell caps its height at AreaSize.Height, and a single-column cell
                // caps its width; a 0 leaves that side unlimited. For example, RowSpan 2, ColSpan
                // 1 and AreaSize 300x200 give MaximumSize 300x0.
                if (u.RowSpan == 1)
                {
                        display.MaximumSize = new Size(0,u.AreaSize.Height);
                }
                if (u.ColSpan == 1)
                {
                        display.MaximumSize = new Size(u.AreaSize.Width,display.MaximumSize.Height);
                }
                display.DisplayId = u.DisplayId;
                display.GridCell = u;
                display.DisplayName = u.DisplayName;
                display.Dock = DockStyle.Fill;
                display.IsShowOpConfig = false;
                display.OnNewUIUpdate += Display_OnNewUIUpdate;
                display.OnShowOpConfigMenuStateChanged += Display_OnShowOpConfigMenuStateChanged;
                // The control goes in column Position.X and row Position.Y, then spans ColSpan
                // columns and RowSpan rows from there.
                tableDisplay.Controls.Add(display, u.Position.X, u.Position.Y);
                tableDisplay.SetColumnSpan(display, u.ColSpan);
                tableDisplay.SetRowSpan(display, u.RowSpan);
                
                displayList.Add(display);
            });
            
            splitCMain.Panel2Collapsed = true;

            propOpConfig.SelectedObject = OpConfig;
        }

        private void Display_OnNewUIUpdate(Control obj)
        {
            // Passes the control raised by a display to RunCtrlNewPage, the same path the
            // batch-run button uses.
            RunCtrlNewPage(obj);
        }

        private void Display_OnShowOpConfigMenuStateChanged(bool isVisible)
        {
            IsShowOpConfig = isVisible;
        }
        public bool IsShowOpConfig
        {
            get => !splitCMain.Panel2Collapsed;
            set
            {
                // Acts only on a real change: Collapsed equal to value means the panel's
                // visibility differs from the one requested. The new state is then passed to every
                // display.
                if (splitCMain.Panel2Collapsed == value)
                {
                    splitCMain.Panel2Collapsed = !value;
                    displayList.ForEach(d => d.IsShowOpConfig = value);
                }
            }
        }
        private int _refreshTimes = 0;
        /// <summary>
        /// Called every 100 ms; RefreshInterval is in milliseconds, so 500 refreshes the displays
        /// every 5th call. An interval of 0 or less refreshes on every call, and one below 100
        /// divides to 0, which also refreshes every call. With no initial config nothing is refreshed.
        /// </summary>
        public override void RefreshUIIn100()
        {
            // Counts calls since the last refresh. It is reset only in the interval branch, so
            // with an interval of 0 or less it keeps growing.
            _refreshTimes++;
            bool freshable = false;
            if (ML.IConfig?.RefreshInterval <= 0)
            {
                freshable = true;
            }
            else
            {
                //若大于刷新间隔时触发
                if (_refreshTimes >= (ML.IConfig?.RefreshInterval / 100))
                {
                    _refreshTimes = 0;
                    freshable = true;
                }
            }
            if (freshable)
            {
                displayList.ForEach(u => u.RefreshUIByParent());
            }
        }
        public override IDockPersistenceParam GetPersistenceParam()
        {
            // The base call's return value is not used. This control's own PersistenceParam is
            // returned, with PList replaced by a snapshot of the displays in list order.
            base.GetPersistenceParam();
            (PersistenceParam as MLRunFormPersistenceParam).PList =
                displayList.Select(u => u.GetPersistence()).ToList();
            return PersistenceParam;
        }
        /// <summary>
        /// 应用持久化配置
        /// </summary>
        public override void ApplyPersistenceSet()
        {
            //等待load完毕才应用持久化配置
            _loadDoneHandle.WaitOne();
            (PersistenceParam as MLRunFormPersistenceParam).PList.ForEach(
                p =>
                {
                    // Entries are matched by DisplayId. An entry with no matching display is
                    // skipped, and if several displays share an id, the first one gets the entry.
                    var display = displayList.FirstOrDefault(u => u.DisplayId == p.DisplayId);
                    if (display != null)
                    {
                        display.ApplyDetectDisplayPersistence(p);
                    }
                });
        }

        private void btnBatchRun_Click(object sender, EventArgs e)
        {
            // The batch-run form opens as a new page for the same device, titled with the device
            // name.
            var frm = new FrmMLBatchRun(Device);
            frm.Text = Device.Name + "_批量检测";
            RunCtrlNewPage(frm);
        }
    }
}

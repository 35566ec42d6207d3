/*
 * Base class for device run panels. A 100 ms timer is started when the control loads. Each tick
 * calls the virtual `RefreshUIIn100` on the UI thread. Persistence parameters and disposal are
 * left as virtual hooks for derived panels.
 */
using System.Drawing;
using System.Windows.Forms;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Model.Winform
{
    /// <summary>
    /// 设备运行界面基类
    /// </summary>
    public class DeviceRunFrmBase : UserControl
    {
        /// <summary>
        /// This is the WinForms `Timer`, so ticks run on the UI thread.
        /// </summary>
        private readonly Timer _refreshTimer = new Timer { Interval = 100 };

        public DeviceRunFrmBase()
        {
            _refreshTimer.Tick += (s, e) => RefreshUIIn100();
            // The timer starts only on `Load`, so a panel that is never shown never refreshes.
            Load += (s, e) => _refreshTimer.Start();
        }

        public DeviceRunFrmBase(IDevice device) : this()
        {
            Device = device;
        }

        public IDevice Device { get; set; }

        public virtual IDockPersistenceParam PersistenceParam { get; set; }

        /// <summary>
        /// By default this returns whatever was last assigned to `PersistenceParam`.
        /// </summary>
        public virtual IDockPersistenceParam GetPersistenceParam()
        {
            return PersistenceParam;
        }

        public virtual void ApplyPersistenceSet()
        {
        }

        /// <summary>
        /// Load后每100ms在界面线程调用一次
        /// </summary>
        public virtual void RefreshUIIn100()
        {
        }

        /// <summary>
        /// 控件释放时调用
        /// </summary>
        public virtual void OnCustomizedDispose()
        {
        }

        /// <summary>
        /// 在新窗口中显示控件，窗口标题为控件的Text
        /// </summary>
        public void RunCtrlNewPage(Control ctrl)
        {
            var form = new Form { Text = ctrl.Text, Size = new Size(800, 600) };
            ctrl.Dock = DockStyle.Fill;
            form.Controls.Add(ctrl);
            // `Show` is non-modal and returns at once. The new form owns the control, and closing
            // the form disposes it.
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
                // The timer is disposed first, so no tick calls `RefreshUIIn100` during the custom
                // cleanup. Neither step runs on the finalizer path, where `disposing` is false.
                OnCustomizedDispose();
            }
            base.Dispose(disposing);
        }
    }
}

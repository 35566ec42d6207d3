/*
 * Dialog that shows a device's name and state. Its Reset button closes the device, reopens it and
 * then shows the new state.
 */
using System;
using System.Windows.Forms;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 设备重置：断开后重新连接
    /// </summary>
    public partial class FrmDeviceReset : Form
    {
        private readonly IDevice _device;

        public FrmDeviceReset(IDevice device)
        {
            InitializeComponent();
            _device = device;
            lblName.Text = device.Name;
            ShowState();
        }

        private void ShowState()
        {
            lblState.Text = _device.CurrentState.ToString();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Close runs before Open so the device reconnects from a closed state. If either call
            // throws, ShowState is not reached and the label keeps the old state.
            _device.Close();
            _device.Open();
            ShowState();
        }
    }
}

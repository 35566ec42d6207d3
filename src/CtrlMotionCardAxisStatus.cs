/*
 * Small panel showing one axis's name and position. A timer enabled in the designer polls
 * GetPosition every 200 ms on the UI thread and shows the value with three decimals.
 */
using System;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 轴状态：轴名与位置
    /// </summary>
    public partial class CtrlMotionCardAxisStatus : UserControl
    {
        private readonly MotionCardBase _motionCard;
        private readonly int _axisIndex;

        public CtrlMotionCardAxisStatus(IDevice device, int axisIndex, string axisName)
        {
            InitializeComponent();
            // The as-cast gives null for a device that is not a MotionCardBase, and the timer tick
            // uses it without a check, so the device passed in must be a motion card.
            _motionCard = device as MotionCardBase;
            _axisIndex = axisIndex;
            lblAxisName.Text = axisName;
        }

        private void timerPosition_Tick(object sender, EventArgs e)
        {
            // For example, 12.5 is shown as "12.500", with the current culture's decimal
            // separator.
            lblPosition.Text = _motionCard.GetPosition(_axisIndex).ToString("F3");
        }
    }
}

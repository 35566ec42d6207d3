/*
 * Moves one enabled axis of a motion card to a typed absolute position. The constructor lists the
 * names of the enabled axes and selects the first. The click handler looks the setting up again by
 * the selected name. It calls `MoveAbs` only when that name matches an enabled axis and the text
 * parses as a double; otherwise nothing happens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 轴操作界面：把选中的启用轴运动到输入的位置
    /// </summary>
    public partial class FrmMotionCardOperationBase : UserControl
    {
        private readonly MotionCardBase _motionCard;

        public FrmMotionCardOperationBase(IDevice device)
        {
            InitializeComponent();
            _motionCard = device as MotionCardBase;
            cmbAxis.Items.AddRange(_motionCard.IConfig.AxisSettings.FindAll(u => u.IsAxisEnabled)
                .Select(u => (object)u.AxisName).ToArray());
            if (cmbAxis.Items.Count > 0)
            {
                cmbAxis.SelectedIndex = 0;
            }
        }

        private void btnMoveAbs_Click(object sender, EventArgs e)
        {
            // If two enabled axes share a name, the first one in `AxisSettings` is moved.
            var axisSetting = _motionCard.IConfig.AxisSettings.FirstOrDefault(u => u.IsAxisEnabled && u.AxisName == cmbAxis.Text);
            if (axisSetting != null && double.TryParse(txtPosition.Text.Trim(), out double position))
            {
                _motionCard.MoveAbs(axisSetting.AxisIndex, position);
            }
        }
    }
}

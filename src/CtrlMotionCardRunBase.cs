/*
 * Runtime page for a motion card, with an operation button on top, a panel of axis status controls
 * in the middle and the IO status control below. The device constructor fills the middle and
 * bottom rows from the card's configuration, and the button opens the card's operation form
 * through the base class's RunCtrlNewPage.
 */
using System;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Interface;
using Calnoren.UI.Model.Winform;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// <see cref="MotionCardBase"/>运行时界面
    /// </summary>
    public partial class CtrlMotionCardRunBase : DeviceRunFrmBase
    {
        /// <summary>
        /// Builds only the designer layout, with no axis or IO controls.
        /// </summary>
        public CtrlMotionCardRunBase()
        {
            InitializeComponent();
        }

        public CtrlMotionCardRunBase(IDevice device) : base(device)
        {
            InitializeComponent();

            Device = device;
            InitialLayout();
        }

        protected MotionCardBase MotionCard => Device as MotionCardBase;

        private void InitialLayout()
        {
            //Axis Status
            foreach (var axisSetting in MotionCard.IConfig.AxisSettings.FindAll(u => u.IsAxisEnabled))
            {
                // Only axes with IsAxisEnabled get a status control, each built with that axis's
                // index and name.
                CtrlMotionCardAxisStatus ctrlMotionCardAxisStatus =
                    new CtrlMotionCardAxisStatus(Device, axisSetting.AxisIndex, axisSetting.AxisName);
                flpAxisStatus.Controls.Add(ctrlMotionCardAxisStatus);
            }

            //IO状态
            var ctrlMotionCardIOStatus = new CtrlMotionCardIOStatus(Device);
            // Sets column 0, row 2 before adding, so the IO control lands in the bottom row rather
            // than the next free cell.
            tlpMain.SetCellPosition(ctrlMotionCardIOStatus, new TableLayoutPanelCellPosition(0, 2));
            ctrlMotionCardIOStatus.Dock = DockStyle.Fill;
            tlpMain.Controls.Add(ctrlMotionCardIOStatus);
        }

        private void buttonMotionCardOperation_Click(object sender, EventArgs e)
        {
            var ctrlMotionCardOperation =
                new FrmMotionCardOperationBase(Device);
            // The title is the device name followed by a fixed suffix.
            ctrlMotionCardOperation.Text = $"{Device.Name}_轴操作界面";

            RunCtrlNewPage(ctrlMotionCardOperation);
        }
    }
}

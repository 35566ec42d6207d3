/*
 * Drives the motion-card run panel against a simulated card and checks the axis list, the
 * absolute-move page and the I/O indicators. Each test opens a fresh four-input, four-output card,
 * shows a `CtrlMotionCardRunBase` on it through `UiTest`, and then clicks or double-clicks the
 * controls. It polls until the panel's refresh shows the card's new state. Changes are made either
 * through the UI or by writing the card's CurrentIOs directly. On this card, output 3 is wired
 * back to input 3, which the toggle test depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Model;
using Calnoren.Devices.Sim;
using Calnoren.UI.Model.Winform;
using Xunit;

namespace Calnoren.UI.Device.Winform.Tests
{
    public class MotionCardPanelTests : UiTest
    {
        /// <summary>
        /// Y is defined but disabled, so the panel lists only X and Z; the status at index 1 is
        /// therefore Z.
        /// </summary>
        private static SimMotionCard OpenedCard(bool isOutputReversed = false)
        {
            var card = new SimMotionCard
            {
                Name = "板卡1",
                InitialConfig = new MotionCardInitialConfigBase
                {
                    InputNums = 4,
                    OutputNums = 4,
                    IsOutputReversed = isOutputReversed,
                    IODefinitionCollection = new List<IODefinition>
                    {
                        new IODefinition { IOType = EnumHelper.IOType.Input, IOIndex = 0, IOPreStatement = EnumHelper.IOPrestatement.Confilict, IODesc = "料盘到位" },
                        new IODefinition { IOType = EnumHelper.IOType.Output, IOIndex = 1, IOPreStatement = EnumHelper.IOPrestatement.Start },
                    },
                    AxisSettings = new List<AxisSetting>
                    {
                        new AxisSetting { AxisIndex = 0, AxisName = "X轴", IsAxisEnabled = true },
                        new AxisSetting { AxisIndex = 1, AxisName = "Y轴", IsAxisEnabled = false },
                        new AxisSetting { AxisIndex = 2, AxisName = "Z轴", IsAxisEnabled = true },
                    },
                },
            };
            // The panel is built only after the card has been opened.
            card.Open();
            return card;
        }

        /// <summary>
        /// Finds the I/O status control by its Name anywhere below the panel; Single fails if none
        /// or more than one control matches.
        /// </summary>
        private static List<IOIndicatorCtrl> Indicators(Control panel, string flowPanel)
        {
            var ioStatus = panel.Controls.Find("CtrlMotionCardIOStatus", true).Single();
            return Get<FlowLayoutPanel>(ioStatus, flowPanel).Controls.Cast<IOIndicatorCtrl>().ToList();
        }

        private static List<CtrlMotionCardAxisStatus> AxisStatuses(Control panel)
        {
            return Get<FlowLayoutPanel>(panel, "flpAxisStatus").Controls.Cast<CtrlMotionCardAxisStatus>().ToList();
        }

        [Fact]
        public void PanelShowsEachEnabledAxisAndTheIOStatus()
        {
            var panel = new CtrlMotionCardRunBase(OpenedCard());
            Show(panel);

            Assert.Equal(new[] { "X轴", "Z轴" }, AxisStatuses(panel).Select(a => Get<Label>(a, "lblAxisName").Text));
            // All four inputs get an indicator, even though only input 0 has a definition.
            Assert.Equal(4, Indicators(panel, "flpInput").Count);
        }

        [Fact]
        public void OperationPageMovesAnAxisToTheTypedPosition()
        {
            var panel = new CtrlMotionCardRunBase(OpenedCard());
            Show(panel);

            Get<Button>(panel, "buttonMotionCardOperation").PerformClick();
            var page = OpenForm("板卡1_轴操作界面").Controls.OfType<FrmMotionCardOperationBase>().Single();
            // The axis is chosen by its name, which must match an item in the combo box.
            Get<ComboBox>(page, "cmbAxis").SelectedItem = "Z轴";
            Get<TextBox>(page, "txtPosition").Text = "12.5";
            Get<Button>(page, "btnMoveAbs").PerformClick();

            var zPosition = Get<Label>(AxisStatuses(panel)[1], "lblPosition");
            // The label text uses the current culture's F3 format, so the expected text is built
            // the same way. X must stay at 0 after the move.
            WaitUntil(() => zPosition.Text == 12.5.ToString("F3"));
            Assert.Equal(0.ToString("F3"), Get<Label>(AxisStatuses(panel)[0], "lblPosition").Text);
        }

        [Fact]
        public void IndicatorsShowDescriptionsAndFollowCurrentIOs()
        {
            var card = OpenedCard();
            var panel = new CtrlMotionCardRunBase(card);
            Show(panel);
            var inputs = Indicators(panel, "flpInput");

            // An indicator reads "index-description". Input 0 uses its IODesc. Output 1 has no
            // IODesc, so its text is expected to come from its Start prestatement.
            Assert.Equal(new[] { "0-料盘到位", "1-", "2-", "3-" }, inputs.Select(i => i.Desc));
            Assert.Equal(new[] { "0-", "1-启动", "2-", "3-" }, Indicators(panel, "flpOutput").Select(i => i.Desc));

            // Changes the card's value directly, so the indicator can follow only through the
            // panel's refresh.
            card.CurrentIOs.Single(u => u.IOType == EnumHelper.IOType.Input && u.IOIndex == 2).IOValue = EnumHelper.IOValue.On;
            WaitUntil(() => inputs[2].IsOn);
            // Only the changed input lights up.
            Assert.False(inputs[1].IsOn);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoubleClickingAnOutputTogglesItAndItsLoopbackInput(bool isOutputReversed)
        {
            var card = OpenedCard(isOutputReversed);
            var panel = new CtrlMotionCardRunBase(card);
            Show(panel);
            var output = Indicators(panel, "flpOutput")[3];
            var input = Indicators(panel, "flpInput")[3];
            // Waits for the first refresh. With reversed outputs, an Off output is expected to
            // show as on.
            Pump(300);
            Assert.Equal(isOutputReversed, output.IsOn);

            DoubleClick(output);
            // Whatever the reversal setting, the first double-click flips both indicators and
            // leaves output 3 On in the card. Input 3 follows because of the loopback.
            WaitUntil(() => output.IsOn != isOutputReversed && input.IsOn != isOutputReversed);
            Assert.Equal(EnumHelper.IOValue.On, card.CurrentIOs.Single(u => u.IOType == EnumHelper.IOType.Output && u.IOIndex == 3).IOValue);

            DoubleClick(output);
            WaitUntil(() => output.IsOn == isOutputReversed && input.IsOn == isOutputReversed);
        }

        /// <summary>
        /// Control has no public way to raise DoubleClick, so its protected OnDoubleClick is
        /// invoked by reflection. This runs any handler the indicator attached.
        /// </summary>
        private static void DoubleClick(Control control)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}

/*
 * Shows a motion card's digital inputs and outputs as rows of indicators, lets the user toggle an
 * output by double-clicking it, and repaints their states from the card every 200 ms through the
 * designer's timer. The device constructor builds one indicator per configured input and output,
 * then wires double-click handlers onto the output indicators, then appends each indicator's text
 * from the card's IO definitions. That order matters because handlers and text only reach
 * indicators already in the panels. Each timer tick reads the card's current IO list and sets
 * every indicator's lit state from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;
using Calnoren.UI.Model.Winform;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 板卡IO状态
    /// </summary>
    public partial class CtrlMotionCardIOStatus : UserControl
    {
        /// <summary>
        /// 注：该构造函数仅限设计时界面的可视化
        /// </summary>
        public CtrlMotionCardIOStatus()
        {
            // Builds only the designer layout, so the panels stay empty and the InitIOEvent call
            // that follows finds no outputs to wire.
            InitializeComponent();
            InitIOEvent();
        }

        /// <summary>
        /// Set only by the device constructor; MotionCard casts it and yields null when the device
        /// is not a MotionCardBase.
        /// </summary>
        private IDevice Device { get; set; }

        protected MotionCardBase MotionCard => Device as MotionCardBase;

        public CtrlMotionCardIOStatus(IDevice device)
        {
            InitializeComponent();

            Device = device;
            // Must run before InitIOEvent and InitIoDesc, because both walk the indicators this
            // creates.
            InitialIOLayout();
            InitIOEvent();

            InitIoDesc();
        }

        private void InitialIOLayout()
        {
            #region Initial IO Input Layout

            flpInput.Controls.Clear();

            // Indices run from 0 to InputNums - 1, so a count of zero or less leaves the panel
            // empty; for example, InputNums 8 gives indicators 0 through 7, given the texts "0-"
            // to "7-".
            for (int i = 0; i < MotionCard.IConfig.InputNums; i++)
            {
                var ctrlIoInput = new IOIndicatorCtrl(false, $"{i}-", i, EnumHelper.IOType.Input);

                flpInput.Controls.Add(ctrlIoInput);
            }

            #endregion Initial IO Input Layout

            #region Initial IO Output Layout

            flpOutput.Controls.Clear();

            // The index given to each output indicator is the number later written to the card
            // when it is double-clicked.
            for (int i = 0; i < MotionCard.IConfig.OutputNums; i++)
            {
                var ctrlIoOutput = new IOIndicatorCtrl(false, $"{i}-", i, EnumHelper.IOType.Output);

                flpOutput.Controls.Add(ctrlIoOutput);
            }

            #endregion Initial IO Output Layout
        }

        private void InitIOEvent()
        {
            foreach (var ctrlControl in flpOutput.Controls)
            {
                if (ctrlControl is IOIndicatorCtrl ioIndicatorCtrl)
                {
                    ioIndicatorCtrl.Cursor = Cursors.Hand;
                    // Only output indicators get a hand cursor and the double-click handler, so
                    // inputs cannot be toggled here.
                    ioIndicatorCtrl.OnIODoubleClick += IoOut_DoubleClick;
                }
            }
        }

        private void InitIoDesc()
        {
            foreach (Control item in flpInput.Controls)
            {
                var ioc = item as IOIndicatorCtrl;
                if (ioc != null)
                {
                    // If several definitions share the type and index, the first one wins; with
                    // none, the indicator's text is left unchanged.
                    var ioDefinition = MotionCard.IConfig.IODefinitionCollection.FirstOrDefault(u =>
                        u.IOType == EnumHelper.IOType.Input && u.IOIndex == ioc.Index);
                    if (ioDefinition != null)
                    {
                        // For the Confilict value the definition's own IODesc is appended, and any
                        // other value appends that enum value's description. Both use +=, so
                        // existing text stays in front.
                        if (ioDefinition.IOPreStatement == EnumHelper.IOPrestatement.Confilict)
                        {
                            ioc.Desc += ioDefinition.IODesc;
                        }
                        else
                        {
                            ioc.Desc += ioDefinition.IOPreStatement.GetEnumDescription();
                        }
                    }
                }
            }

            // Same lookup and text rule as the input loop, matched against output definitions.
            foreach (Control item in flpOutput.Controls)
            {
                var ioc = item as IOIndicatorCtrl;
                if (ioc != null)
                {
                    var ioDefinition = MotionCard.IConfig.IODefinitionCollection.FirstOrDefault(u =>
                        u.IOType == EnumHelper.IOType.Output && u.IOIndex == ioc.Index);
                    if (ioDefinition != null)
                    {
                        if (ioDefinition.IOPreStatement == EnumHelper.IOPrestatement.Confilict)
                        {
                            ioc.Desc += ioDefinition.IODesc;
                        }
                        else
                        {
                            ioc.Desc += ioDefinition.IOPreStatement.GetEnumDescription();
                        }
                    }
                }
            }
        }

        private void IoOut_DoubleClick(string name, bool isOn, int index)
        {
            // Writes the opposite of the shown state: a lit indicator (isOn true) sends Off and an
            // unlit one sends On, at the indicator's index narrowed to short. The next timer tick
            // repaints it from the card's reported value.
            MotionCard.WriteOutput((short)index, isOn ? EnumHelper.IOValue.Off : EnumHelper.IOValue.On);
        }

        private void RefreshIOStatus(object sender, EventArgs e)
        {
            // Copies the references into a new list so both loops below search one fixed set taken
            // at the start of the tick.
            var copyCurrentIos = new List<IOItem>(MotionCard.CurrentIOs);
            foreach (Control item in flpInput.Controls)
            {
                var ioc = item as IOIndicatorCtrl;
                if (ioc != null)
                {
                    // An indicator with no matching item keeps its previous lit state.
                    var ioItem = copyCurrentIos.FirstOrDefault(u =>
                        u.IOType == EnumHelper.IOType.Input && u.IOIndex == ioc.Index);
                    if (ioItem != null)
                    {
                        // IsOutputReversed governs inputs too. When it is false an On value
                        // lights the indicator; when it is true an Off value does.
                        ioc.IsOn = MotionCard.IConfig.IsOutputReversed
                            ? ioItem.IOValue == EnumHelper.IOValue.Off
                            : ioItem.IOValue == EnumHelper.IOValue.On;
                    }
                }
            }

            foreach (Control item in flpOutput.Controls)
            {
                var ioc = item as IOIndicatorCtrl;
                if (ioc != null)
                {
                    var ioItem = copyCurrentIos.FirstOrDefault(u =>
                        u.IOType == EnumHelper.IOType.Output && u.IOIndex == ioc.Index);
                    if (ioItem != null)
                    {
                        ioc.IsOn = MotionCard.IConfig.IsOutputReversed
                            ? ioItem.IOValue == EnumHelper.IOValue.Off
                            : ioItem.IOValue == EnumHelper.IOValue.On;
                    }
                }
            }


            // Marks the control for repaint after all indicators are updated.
            Invalidate();
        }
    }
}

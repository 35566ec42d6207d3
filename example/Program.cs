/*
 * Builds a SimCamera, a SimMotionCard and a SimDetectionEngine with their initial configs and
 * opens each one. It then puts each device's run panel (CtrlCameraRunBase, CtrlMotionCardRunBase,
 * CtrlMLRunBase) in its own tab of a single form and runs the WinForms message loop on that form
 * until it closes. The devices are already opened when their panels are created, and each tab
 * takes the device's Name as its caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Model;
using Calnoren.Devices.Sim;
using Calnoren.UI.Device.Winform;

namespace Calnoren.UI.Device.Example
{
    /// <summary>
    /// The host program's part: creates and opens the stand-in devices and shows their panels in tabs.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for COM-based features such
        /// as dialogs and the clipboard.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var camera = new SimCamera { Name = "相机1" };
            // The card declares 8 inputs and 8 outputs. The Confilict entry for input 0 carries
            // its own IODesc, while the Start entry for output 1 has none because its meaning
            // comes from the enum's Description. Axis 1 is present but disabled.
            var motionCard = new SimMotionCard
            {
                Name = "板卡1",
                InitialConfig = new MotionCardInitialConfigBase
                {
                    InputNums = 8,
                    OutputNums = 8,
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
            // AreaRect is measured in grid cells, not pixels. D1 sits at column 0 row 0 and D2 at
            // column 1 row 0, while D3 sits at row 1 with width 2, so it spans both columns; its
            // AreaSize width of 800 is twice that of the single cells. RefreshInterval is in
            // milliseconds.
            var detection = new SimDetectionEngine
            {
                Name = "检测1",
                InitialConfig = new MLInitialConfigBase
                {
                    RefreshInterval = 500,
                    DetectionDisplaySettingCollection = new List<DetectionDisplaySetting>
                    {
                        new DetectionDisplaySetting { DisplayId = "D1", DisplayName = "显示1", AreaRect = new Rectangle(0, 0, 1, 1), AreaSize = new Size(400, 300) },
                        new DetectionDisplaySetting { DisplayId = "D2", DisplayName = "显示2", AreaRect = new Rectangle(1, 0, 1, 1), AreaSize = new Size(400, 300) },
                        new DetectionDisplaySetting { DisplayId = "D3", DisplayName = "显示3", AreaRect = new Rectangle(0, 1, 2, 1), AreaSize = new Size(800, 300) },
                    },
                },
            };
            // The devices are opened before their panels are built, so each panel receives a
            // device that is already in the Opened state.
            camera.Open();
            motionCard.Open();
            detection.Open();

            // Filling the form lets the tab control resize with the window.
            var tabs = new TabControl { Dock = DockStyle.Fill };
            AddTab(tabs, camera.Name, new CtrlCameraRunBase(camera));
            AddTab(tabs, motionCard.Name, new CtrlMotionCardRunBase(motionCard));
            AddTab(tabs, detection.Name, new CtrlMLRunBase(detection));
            var form = new Form { Text = "设备运行界面", Size = new Size(1000, 750) };
            form.Controls.Add(tabs);
            Application.Run(form);
        }

        /// <summary>
        /// Wraps a panel in a new TabPage and docks it to fill that page; tabs appear in the order
        /// of the calls.
        /// </summary>
        private static void AddTab(TabControl tabs, string text, Control panel)
        {
            var page = new TabPage(text);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }
    }
}

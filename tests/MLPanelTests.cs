/*
 * Drives the machine-learning run panel through a simulated detection engine and checks the
 * outcomes users would see. Each test builds a `CtrlMLRunBase` on the opened engine and shows it
 * through `UiTest`. It then clicks designer-named items found by reflection, or runs the engine
 * directly, and polls until results reach the display canvases, the batch page or the persisted
 * state. The engine's three display settings place their displays on a two-by-two grid. Fixture
 * images are drawn into a per-instance temporary folder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Model;
using Calnoren.Devices.Sim;
using Calnoren.UI.Model.Winform;
using Xunit;

namespace Calnoren.UI.Device.Winform.Tests
{
    public class MLPanelTests : UiTest
    {
        /// <summary>
        /// The filled area of a fixture image; the tests expect detection to report exactly this
        /// rectangle as one element.
        /// </summary>
        private static readonly Rectangle Square = new Rectangle(10, 20, 15, 12);
        /// <summary>
        /// A random name, so each test instance gets its own folder of images.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// D1 and D2 fill one cell each on the top row, and D3 spans both columns of the second
        /// row, so the grid needs two columns and two rows.
        /// </summary>
        private readonly SimDetectionEngine _ml = new SimDetectionEngine
        {
            Name = "检测1",
            InitialConfig = new MLInitialConfigBase
            {
                RefreshInterval = 200,
                DetectionDisplaySettingCollection = new List<DetectionDisplaySetting>
                {
                    new DetectionDisplaySetting { DisplayId = "D1", DisplayName = "显示1", AreaRect = new Rectangle(0, 0, 1, 1), AreaSize = new Size(400, 300) },
                    new DetectionDisplaySetting { DisplayId = "D2", DisplayName = "显示2", AreaRect = new Rectangle(1, 0, 1, 1), AreaSize = new Size(400, 300) },
                    new DetectionDisplaySetting { DisplayId = "D3", DisplayName = "显示3", AreaRect = new Rectangle(0, 1, 2, 1), AreaSize = new Size(800, 300) },
                },
            },
        };

        public MLPanelTests()
        {
            // xUnit builds a new instance for each test, so every test opens the shared engine
            // before any panel is built on it.
            _ml.Open();
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Writes a 64×48 white PNG-named bitmap, blacking out Square when asked. With the square,
        /// detection is expected to find one element; without it, none.
        /// </summary>
        private string SaveImage(string name, bool withSquare)
        {
            var path = Path.Combine(_folder, name);
            using (var image = new Bitmap(64, 48))
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                if (withSquare) g.FillRectangle(Brushes.Black, Square);
                image.Save(path);
            }
            return path;
        }

        /// <summary>
        /// The panel's displays in grid order, cast so that any other control type in the table
        /// fails the test.
        /// </summary>
        private static List<CtrlDetectionDisplay> Displays(CtrlMLRunBase panel)
        {
            return Get<TableLayoutPanel>(panel, "tableDisplay").Controls.Cast<CtrlDetectionDisplay>().ToList();
        }

        private static Rectangle SingleRect(IEnumerable<object> elements)
        {
            // Fails unless there is exactly one element and it is a `RectangleElement`.
            return Assert.IsType<RectangleElement>(Assert.Single(elements)).Rect;
        }

        [Fact]
        public void LoadLaysOutOneDisplayForEachSettingOnTheGrid()
        {
            var panel = new CtrlMLRunBase(_ml);
            Show(panel);
            var table = Get<TableLayoutPanel>(panel, "tableDisplay");
            var displays = Displays(panel);

            // The grid size comes from the largest cell extents in the settings: D3 reaches column
            // 0 + 2 and row 1 + 1.
            Assert.Equal(2, table.ColumnCount);
            Assert.Equal(2, table.RowCount);
            Assert.Equal(new[] { "显示1", "显示2", "显示3" }, displays.Select(d => d.DisplayName));
            Assert.Equal(new[] { new TableLayoutPanelCellPosition(0, 0), new TableLayoutPanelCellPosition(1, 0), new TableLayoutPanelCellPosition(0, 1) },
                displays.Select(d => table.GetCellPosition(d)));
            // D3's AreaRect width of 2 becomes a column span of 2.
            Assert.Equal(2, table.GetColumnSpan(displays[2]));
            Assert.Equal(new Size(400, 300), displays[0].MaximumSize);
            // The spanning display is expected to have width 0 in its MaximumSize, while its
            // height still follows the 300 of its AreaSize.
            Assert.Equal(new Size(0, 300), displays[2].MaximumSize);
        }

        [Fact]
        public void APanelWithNoDisplaysLoadsRefreshesAndDisposes()
        {
            // Building and disposing a panel without ever showing it must not throw.
            new CtrlMLRunBase(_ml).Dispose();
            // One engine has no InitialConfig at all, and the other has a config with a null
            // display list; both must load without displays.
            var noConfig = new CtrlMLRunBase(new SimDetectionEngine { Name = "检测2" });
            var noSettings = new CtrlMLRunBase(new SimDetectionEngine { Name = "检测3", InitialConfig = new MLInitialConfigBase() });

            Show(noConfig);
            Show(noSettings);
            // Lets queued UI work and timers run, so any UI-thread exception is recorded and fails
            // the test when it is disposed.
            Pump(300);

            Assert.Empty(Displays(noSettings));
            // Even with no settings, the grid keeps one column.
            Assert.Equal(1, Get<TableLayoutPanel>(noSettings, "tableDisplay").ColumnCount);
            noSettings.ApplyPersistenceSet();
            noConfig.Dispose();
        }

        [Fact]
        public void ExecuteOpConfigShowsTheResultOnTheDisplayWithItsId()
        {
            var panel = new CtrlMLRunBase(_ml);
            Show(panel);
            var displays = Displays(panel);
            // Clicking the menu item on any single display switches the option-config view on for
            // the panel and for every display.
            Get<ToolStripMenuItem>(displays[1], "tsmiShowOpConfig").PerformClick();
            Assert.True(panel.IsShowOpConfig);
            Assert.All(displays, d => Assert.True(d.IsShowOpConfig));
            var config = (MLOperationConfigBase)Get<PropertyGrid>(panel, "propOpConfig").SelectedObject;
            config.ImagePath = SaveImage("a.png", true);
            // The DisplayId decides which display gets the result; here it is the second one.
            config.DisplayId = "D2";

            Get<Button>(panel, "btnExecuteOpConfig").PerformClick();

            var canvas = Get<Canvas>(displays[1], "cvDisplay");
            // The result arrives after the click returns, so the test polls instead of reading the
            // canvas at once.
            WaitUntil(() => canvas.Elements.Count == 1);
            Assert.Equal(Square, SingleRect(canvas.Elements));
            Assert.Empty(Get<Canvas>(displays[0], "cvDisplay").Elements);
        }

        [Fact]
        public void BatchRunListsEachFileWithItsElementCount()
        {
            SaveImage("a.png", true);
            SaveImage("b.png", false);
            // A non-image file in the folder; the result list is expected to hold only the two
            // images.
            File.WriteAllText(Path.Combine(_folder, "note.txt"), "");
            var panel = new CtrlMLRunBase(_ml);
            Show(panel);
            Get<ToolStripMenuItem>(Displays(panel)[0], "tsmiShowOpConfig").PerformClick();

            Get<Button>(panel, "btnBatchRun").PerformClick();
            // The batch page opens in a form titled with the engine name and a suffix.
            var page = OpenForm("检测1_批量检测").Controls.OfType<FrmMLBatchRun>().Single();
            Get<TextBox>(page, "txtFolder").Text = _folder;
            Get<Button>(page, "btnStart").PerformClick();

            var results = Get<ListBox>(page, "lstResult");
            // Waits for both results and for Start to be enabled again, which the test takes as
            // the end of the run.
            WaitUntil(() => results.Items.Count == 2 && Get<Button>(page, "btnStart").Enabled);
            // Each entry is the file name and its element count, in file-name order: a.png has the
            // square and b.png does not.
            Assert.Equal(new[] { "a.png: 1", "b.png: 0" }, results.Items.Cast<string>());
            Assert.Equal(2, Get<FlowLayoutPanel>(page, "flpResult").Controls.Count);
        }

        [Fact]
        public void IndividualShowOpensTheDisplaysLastResult()
        {
            var panel = new CtrlMLRunBase(_ml);
            Show(panel);
            var display = Displays(panel)[0];
            // Runs the engine directly, without the panel's buttons, so the display is updated
            // from the engine's results alone.
            _ml.Run(new MLOperationConfigBase { ImagePath = SaveImage("a.png", true), DisplayId = "D1" });
            WaitUntil(() => Get<Canvas>(display, "cvDisplay").Elements.Count == 1);

            Get<ToolStripMenuItem>(display, "tsmiIndividualShow").PerformClick();
            Pump(200);

            // The individual window is titled with the display's name and is expected to show the
            // last result again.
            var individual = OpenForm("显示1").Controls.OfType<FrmIndividualShow>().Single();
            var canvas = Get<Canvas>(Get<CtrlDetectionDisplay>(individual, "detectDisplay"), "cvDisplay");
            Assert.Equal(Square, SingleRect(canvas.Elements));
        }

        [Fact]
        public void PersistenceRestoresEachDisplaysElementListById()
        {
            var panel = new CtrlMLRunBase(_ml);
            Show(panel);
            Get<ToolStripMenuItem>(Displays(panel)[1], "tsmiShowElements").PerformClick();

            // Captures the panel's state after only the second display's element list was turned
            // on.
            var saved = panel.GetPersistenceParam();
            var restored = new CtrlMLRunBase(_ml) { PersistenceParam = saved };
            Show(restored);
            // The state is applied after Show, once the displays exist, and it is matched to the
            // displays by id.
            restored.ApplyPersistenceSet();

            // One entry for each display setting.
            Assert.Equal(3, ((CtrlMLRunBase.MLRunFormPersistenceParam)saved).PList.Count);
            Assert.Equal(new[] { false, true, false }, Displays(restored).Select(d => Get<Control>(Get<Control>(d, "cvDisplay"), "lstElements").Visible));
        }
    }
}

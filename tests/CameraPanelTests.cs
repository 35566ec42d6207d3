using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;
using Calnoren.Devices.Sim;
using Xunit;

namespace Calnoren.UI.Device.Winform.Tests
{
    public class CameraPanelTests : UiTest
    {
        /// <summary>
        /// The name appears in logged messages, see `ExecuteOpConfigFailureIsLogged`.
        /// </summary>
        private readonly SimCamera _camera = new SimCamera { Name = "相机1" };
        private readonly List<Bitmap> _images = new List<Bitmap>();

        public CameraPanelTests()
        {
            _camera.Open();
            // The handler may run off the test thread, so every access to `_images` takes the same
            // lock.
            _camera.OnImageUpdated += (c, image, setId) => { lock (_images) _images.Add(image); };
        }

        private int ImageCount
        {
            get { lock (_images) return _images.Count; }
        }

        private static void Click(CtrlCameraRunBase panel, string item)
        {
            // `PerformClick` raises the item's click as a user click would.
            Get<ToolStripItem>(panel, item).PerformClick();
        }

        [Fact]
        public void SnapshotShowsTheImageWithItsElement()
        {
            var published = new List<IShapeElement>();
            // Keeps the list the camera published, so the canvas contents can be compared element
            // by element.
            _camera.OnElementsUpdated += (c, elements, setId) => published = elements;
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            Click(panel, "tsmiShowOpBar");
            Click(panel, "tsmiShowStatusBar");

            Click(panel, "tssBtnCameraOp");
            // Lets the canvas's queued `BeginInvoke` refresh run, which sets the size label.
            Pump(100);

            // `Single` proves one click grabbed one image. `Same` proves the canvas holds the
            // published bitmap itself.
            Assert.Same(_images.Single(), Get<Bitmap>(panel.CvImage, "_image"));
            Assert.Equal(published, panel.CvImage.Elements);
            Assert.IsType<RectangleElement>(published.Single());
            Assert.Equal("320 x 240", Get<ToolStripItem>(panel.CvImage, "tsslImageSize").Text);
        }

        [Fact]
        public void VideoModeKeepsFramesComingUntilUnchecked()
        {
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            var videoMode = Get<ToolStripMenuItem>(panel, "tsmiVideoMode");

            videoMode.PerformClick();
            // Five frames from one click show that grabbing continues. The button then shows the
            // video-mode text followed by a number.
            WaitUntil(() => ImageCount >= 5);
            Assert.Matches(new Regex(@"^视频模式 \| \d+$"), Get<ToolStripItem>(panel, "tssBtnCameraOp").Text);

            videoMode.PerformClick();
            // The first wait lets a frame already in progress arrive. An unchanged count over the
            // next 300 ms shows grabbing has stopped.
            Pump(300);
            var count = ImageCount;
            Pump(300);
            Assert.Equal(count, ImageCount);
            Assert.Equal(EnumHelper.CameraOpMode.Snap, _camera.OpMode);
        }

        [Fact]
        public void ModifyExposureChangesTheNextImageOnlyForANumber()
        {
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            var exposure = Get<ToolStripItem>(panel, "tsTxtExposure");
            Click(panel, "tsmiShowOpBar");
            // A positive width shows the exposure box is laid out once the operation bar is shown.
            Assert.True(exposure.Width > 0);

            exposure.Text = "60";
            Click(panel, "tsBtnModifyExposure");
            Click(panel, "tssBtnCameraOp");
            // "abc" must be rejected, so the second image still uses exposure 60.
            exposure.Text = "abc";
            Click(panel, "tsBtnModifyExposure");
            Click(panel, "tssBtnCameraOp");

            Assert.All(_images, image => Assert.Equal(60, image.GetPixel(319, 239).R));
        }

        [Fact]
        public void ExecuteOpConfigSnapsWithTheSettingsOfTheDevicesTypeCode()
        {
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            Click(panel, "tsmiShowOpConfig");
            // The grid holds `SimCameraOperationConfig`, the settings class carrying the same
            // `Device` attribute value as `SimCamera`.
            var config = Assert.IsType<SimCameraOperationConfig>(Get<PropertyGrid>(panel, "propGridOpConfig").SelectedObject);
            config.Exposure = 90;

            Click(panel, "tsmiBtnExecuteOpConfig");
            // Execution completes asynchronously, so the test waits for the image.
            WaitUntil(() => ImageCount == 1);

            Assert.Equal(90, _images[0].GetPixel(319, 239).R);
        }

        [Fact]
        public void ACameraWithNoTypeCodeGetsTheBaseSettings()
        {
            var panel = new CtrlCameraRunBase(new PlainCamera());
            // `PlainCamera` has no `Device` attribute, so the panel falls back to the base
            // settings class.
            Assert.IsType<CameraOperationConfigBase>(panel.OpConfig);
        }

        [Fact]
        public void ExecuteOpConfigFailureIsLogged()
        {
            // A unique name keeps the search in the shared daily log from matching lines written
            // by earlier runs.
            _camera.Name = "相机" + Guid.NewGuid().ToString("N");
            _camera.Close();
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");

            Click(panel, "tsmiBtnExecuteOpConfig");

            // The log is written asynchronously, so the test polls until the message appears.
            WaitUntil(() => File.Exists(log) && File.ReadAllText(log).Contains(_camera.Name + "执行取像异常"));
        }

        [Fact]
        public void DeviceResetReopensTheDeviceAndShowsItsState()
        {
            _camera.Close();
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            string shownState = null;
            // The dialog is handled from a timer tick because the click does not return while the
            // dialog is open. The Forms timer still ticks on the UI thread meanwhile.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmDeviceReset>().FirstOrDefault();
                if (dialog == null) return;
                // Stopped first, so a later tick cannot handle the closing dialog again.
                timer.Stop();
                Get<Button>(dialog, "btnReset").PerformClick();
                // Read after the reset, so it shows the state the dialog displays afterwards.
                shownState = Get<Label>(dialog, "lblState").Text;
                dialog.Close();
            };
            timer.Start();

            Click(panel, "tsbtnDeviceReset");

            Assert.Equal(EnumHelper.DeviceState.Opened, _camera.CurrentState);
            Assert.Equal("Opened", shownState);
        }

        [Fact]
        public void ContextMenuShowsAndHidesEachView()
        {
            var panel = new CtrlCameraRunBase(_camera);
            Show(panel);
            var views = new Dictionary<string, Func<bool>>
            {
                ["tsmiShowToolBar"] = () => Get<Control>(panel.CvImage, "tsTool").Visible,
                ["tsmiShowOpBar"] = () => Get<Control>(panel, "toolStripOperation").Visible
                    && Get<ToolStripContainer>(panel, "toolStripContainer1").ContentPanel.Top >= Get<Control>(panel, "toolStripOperation").Bottom,
                ["tsmiShowElements"] = () => Get<Control>(panel.CvImage, "lstElements").Visible,
                ["tsmiShowStatusBar"] = () => Get<Control>(panel.CvImage, "ssStatus").Visible,
                ["tsmiShowOpConfig"] = () => Get<Control>(panel, "tscOpConfig").Visible,
            };
            foreach (var view in views)
            {
                // Every view starts hidden, and each click toggles it.
                Assert.False(view.Value(), view.Key);
                Click(panel, view.Key);
                Assert.True(view.Value(), view.Key);
                Click(panel, view.Key);
                Assert.False(view.Value(), view.Key);
            }
        }

        [Fact]
        public void DisposeUnhooksThePanelFromTheCamera()
        {
            // A separate camera keeps the handler count free of the constructor's own
            // subscription.
            var camera = new SimCamera();
            var panel = new CtrlCameraRunBase(camera);
            Show(panel);

            panel.Dispose();

            foreach (var name in new[] { "OnImageUpdated", "OnElementsUpdated", "OnCameraOpModeChanged" })
            {
                // With no handler left, an event's backing delegate is null.
                Assert.Null(Get<Delegate>(camera, name));
            }
        }

        [Fact]
        public void ElementsBeforeTheirImageWaitForIt()
        {
            var panel = new ProbePanel(_camera);
            Show(panel);
            var elements = new List<IShapeElement> { new RectangleElement { Rect = new Rectangle(1, 1, 5, 5) } };

            // No image ever comes for this set, yet the buffer must still end empty.
            panel.Elements(new List<IShapeElement> { new RectangleElement() }, "set whose image never comes");
            panel.Elements(elements, "set1");
            // Elements carrying a set id are held back until an image with the same id arrives.
            Assert.Empty(panel.CvImage.Elements);

            panel.Image(new Bitmap(8, 8), "set1");
            Assert.Equal(elements, panel.CvImage.Elements);
            // The image for "set1" also cleared the unmatched set's buffered elements.
            Assert.Empty(Get<Dictionary<string, List<IShapeElement>>>(panel, "_eleBufferDict"));
        }

        [Fact]
        public void ElementsWithNoSetIdReplaceOnlyTheirGroups()
        {
            var panel = new ProbePanel(_camera);
            Show(panel);
            var group0 = new RectangleElement { GroupIndex = 0 };
            var group1 = new RectangleElement { GroupIndex = 1 };
            var newGroup0 = new RectangleElement { GroupIndex = 0 };

            panel.Elements(new List<IShapeElement> { group0, group1 }, "");
            // Empty and null set ids apply at once. A list with no set id replaces only the groups
            // it contains: group 1 stays, and the new group 0 is appended after it.
            panel.Elements(new List<IShapeElement> { newGroup0 }, null);

            Assert.Equal(new IShapeElement[] { group1, newGroup0 }, panel.CvImage.Elements);
        }

        private class ProbePanel : CtrlCameraRunBase
        {
            public ProbePanel(IDevice device) : base(device)
            {
            }

            /// <summary>
            /// Calls the protected handlers as the camera's events would, without camera threads.
            /// </summary>
            public void Elements(List<IShapeElement> elements, string setId) => Camera_OnElementsUpdated(Camera, elements, setId);

            public void Image(Bitmap image, string setId) => Camera_UpdateShowImage(Camera, image, setId);
        }

        /// <summary>
        /// A camera class with no type code.
        /// </summary>
        private class PlainCamera : CameraBase
        {
            /// <summary>
            /// Empty overrides only make the class concrete. The point of this camera is that it
            /// has no `Device` attribute.
            /// </summary>
            public override void UploadOperationConfig(IOperationConfig config)
            {
            }

            protected override void Grab(string setId)
            {
            }
        }
    }
}

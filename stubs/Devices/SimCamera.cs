// Stand-in for a camera and its driver: draws a grey image whose brightness follows the exposure,
// with a dark square that moves each frame, and publishes the square's rectangle as its element.
using System;
using System.Collections.Generic;
using System.Drawing;
using Calnoren.Common.Base;
using Calnoren.Common.Device;
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;

namespace Calnoren.Devices.Sim
{
    [Device("SimCamera")]
    public class SimCamera : CameraBase
    {
        private const int ImageWidth = 320;
        private const int ImageHeight = 240;
        private const int SquareSize = 40;
        private float _exposure = 200;
        private int _frame;

        public override void UploadOperationConfig(IOperationConfig config)
        {
            if (config is CameraOperationConfigBase cameraConfig)
            {
                _exposure = cameraConfig.Exposure;
            }
        }

        protected override void Grab(string setId)
        {
            if (CurrentState != EnumHelper.DeviceState.Opened)
            {
                throw new InvalidOperationException(Name + " is not opened");
            }
            var grey = (int)Math.Max(0, Math.Min(255, _exposure));
            var offset = _frame++ * 10;
            var square = new Rectangle(offset % (ImageWidth - SquareSize), offset % (ImageHeight - SquareSize), SquareSize, SquareSize);
            var image = new Bitmap(ImageWidth, ImageHeight);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.FromArgb(grey, grey, grey));
                g.FillRectangle(Brushes.Black, square);
            }
            PublishImage(image, setId);
            PublishElements(new List<IShapeElement> { new RectangleElement { GroupIndex = 0, Rect = square } }, setId);
        }
    }

    /// <summary>
    /// The stand-in camera's own operation settings.
    /// </summary>
    [Device("SimCamera")]
    public class SimCameraOperationConfig : CameraOperationConfigBase
    {
        public SimCameraOperationConfig()
        {
            Exposure = 200;
        }
    }
}

// Stand-in for a detection engine: returns the rectangle bounding the dark pixels (grey level below 128)
// of the image, or no element when there are none.
using System.Collections.Generic;
using System.Drawing;
using Calnoren.Common.Base;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;

namespace Calnoren.Devices.Sim
{
    public class SimDetectionEngine : MachineLearningBase
    {
        protected override List<IShapeElement> Detect(Bitmap image)
        {
            int left = image.Width, top = image.Height, right = -1, bottom = -1;
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    var color = image.GetPixel(x, y);
                    if ((color.R + color.G + color.B) / 3 < 128)
                    {
                        left = System.Math.Min(left, x);
                        top = System.Math.Min(top, y);
                        right = System.Math.Max(right, x);
                        bottom = System.Math.Max(bottom, y);
                    }
                }
            }
            var elements = new List<IShapeElement>();
            if (right >= 0)
            {
                elements.Add(new RectangleElement { GroupIndex = 0, Rect = Rectangle.FromLTRB(left, top, right + 1, bottom + 1) });
            }
            return elements;
        }
    }
}

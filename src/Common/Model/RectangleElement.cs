/*
 * Shape element that draws its Rect in red, in image pixel coordinates; ToString shows its group
 * index and rectangle.
 */
using System.Drawing;
using Calnoren.Common.Interface;

namespace Calnoren.Common.Model
{
    /// <summary>
    /// 矩形基元
    /// </summary>
    public class RectangleElement : IShapeElement
    {
        public int GroupIndex { get; set; }

        public Rectangle Rect { get; set; }

        public void Draw(Graphics g)
        {
            g.DrawRectangle(Pens.Red, Rect);
        }

        public override string ToString()
        {
            return $"组{GroupIndex}: {Rect}";
        }
    }
}

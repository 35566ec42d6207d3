/*
 * Placement of one detection display. AreaRect gives the grid cells and AreaSize the pixels.
 * Position, ColSpan and RowSpan are read from AreaRect; for example, Rectangle(0, 1, 2, 1) gives
 * position (0,1), a span of 2 columns and a span of 1 row.
 */
using System.Drawing;

namespace Calnoren.Common.Model
{
    /// <summary>
    /// 检测显示的网格位置与尺寸
    /// </summary>
    public class DetectionDisplaySetting
    {
        public string DisplayId { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// 网格单元区域
        /// </summary>
        public Rectangle AreaRect { get; set; }

        /// <summary>
        /// 像素尺寸
        /// </summary>
        public Size AreaSize { get; set; }

        public Point Position => AreaRect.Location;

        public int ColSpan => AreaRect.Width;

        public int RowSpan => AreaRect.Height;
    }
}

using System.Drawing;

namespace Calnoren.Common.Interface
{
    /// <summary>
    /// 显示基元
    /// </summary>
    public interface IShapeElement
    {
        int GroupIndex { get; }

        /// <summary>
        /// 以图像像素坐标绘制
        /// </summary>
        void Draw(Graphics g);
    }
}

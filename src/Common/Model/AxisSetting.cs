/*
 * One axis of a motion card: its index, display name and whether it is enabled.
 */
namespace Calnoren.Common.Model
{
    /// <summary>
    /// 轴设置
    /// </summary>
    public class AxisSetting
    {
        public int AxisIndex { get; set; }

        public string AxisName { get; set; }

        public bool IsAxisEnabled { get; set; }
    }
}

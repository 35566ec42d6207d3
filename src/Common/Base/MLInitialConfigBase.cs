/*
 * Initial config of a detection engine: a refresh interval in milliseconds and the grid placement
 * of each result display. The display list starts empty rather than null.
 */
using System.Collections.Generic;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 机器学习初始化配置
    /// </summary>
    public class MLInitialConfigBase : IInitialConfig
    {
        /// <summary>
        /// 显示刷新间隔（ms）
        /// </summary>
        public int RefreshInterval { get; set; }

        public List<DetectionDisplaySetting> DetectionDisplaySettingCollection { get; set; } = new List<DetectionDisplaySetting>();
    }
}

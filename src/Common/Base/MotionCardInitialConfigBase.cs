/*
 * Initial config of a motion card: input and output counts, the output inversion flag read by
 * WriteOutput, IO definitions and per-axis settings. Both lists start empty rather than null.
 */
using System.Collections.Generic;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 运动板卡初始化配置
    /// </summary>
    public class MotionCardInitialConfigBase : IInitialConfig
    {
        public int InputNums { get; set; }

        public int OutputNums { get; set; }

        /// <summary>
        /// 输出是否取反
        /// </summary>
        public bool IsOutputReversed { get; set; }

        public List<IODefinition> IODefinitionCollection { get; set; } = new List<IODefinition>();

        public List<AxisSetting> AxisSettings { get; set; } = new List<AxisSetting>();
    }
}

/*
 * Operation config for one detection run: the image file to load and the DisplayId whose display
 * receives the result.
 */
using Calnoren.Common.Interface;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 机器学习操作配置
    /// </summary>
    public class MLOperationConfigBase : IOperationConfig
    {
        public string ImagePath { get; set; }

        /// <summary>
        /// 显示结果的DisplayId
        /// </summary>
        public string DisplayId { get; set; }
    }
}

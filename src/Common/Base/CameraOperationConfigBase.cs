using Calnoren.Common.Interface;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 相机操作配置
    /// </summary>
    public class CameraOperationConfigBase : IOperationConfig
    {
        /// <summary>
        /// 曝光
        /// </summary>
        public float Exposure { get; set; }
    }
}

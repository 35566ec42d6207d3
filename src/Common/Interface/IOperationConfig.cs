namespace Calnoren.Common.Interface
{
    /// <summary>
    /// 设备操作配置
    /// </summary>
    public interface IOperationConfig
    {
    }
}

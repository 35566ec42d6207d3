namespace Calnoren.Common.Interface
{
    /// <summary>
    /// 设备初始化配置
    /// </summary>
    public interface IInitialConfig
    {
    }
}

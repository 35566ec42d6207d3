namespace Calnoren.UI.Model.Winform
{
    /// <summary>
    /// 界面持久化配置基类
    /// </summary>
    public class DockPersistenceParamBase : IDockPersistenceParam
    {
    }
}

namespace Calnoren.UI.Model.Winform
{
    /// <summary>
    /// 界面的持久化配置
    /// </summary>
    public interface IDockPersistenceParam
    {
    }
}

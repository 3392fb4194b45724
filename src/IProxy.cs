namespace melbeVo
{
    /// <summary>
    /// 数据代理接口
    /// </summary>
    public interface IProxy : ILogic, IData
    {
        string proxyName { get; }
    }
}

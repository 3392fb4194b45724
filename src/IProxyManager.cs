namespace melbeVo
{
    /// <summary>
    /// Proxy管理器接口
    /// </summary>
    public interface IProxyManager
    {
    }
}

namespace melbeVo
{
    /// <summary>
    /// Mediator管理器接口
    /// </summary>
    public interface IMediatorManager
    {
    }
}

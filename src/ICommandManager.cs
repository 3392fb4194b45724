namespace melbeVo
{
    /// <summary>
    /// Command管理器接口
    /// </summary>
    public interface ICommandManager
    {
    }
}

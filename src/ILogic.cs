namespace melbeVo
{
    /// <summary>
    /// 逻辑接口：创建及销毁
    /// </summary>
    public interface ILogic
    {
        void Create();
        void Dispose();
    }
}

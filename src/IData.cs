namespace melbeVo
{
    /// <summary>
    /// 数据接口：是否常驻
    /// </summary>
    public interface IData
    {
        bool keep { get; }
    }
}

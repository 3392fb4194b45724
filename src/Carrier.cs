namespace melbeVo
{
    /// <summary>
    /// 新增加接口规范的通讯小车：
    /// </summary>
    public class Carrier : EventDispatcher
    {
    }
}

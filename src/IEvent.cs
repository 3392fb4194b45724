/*
 * An event is a name plus an array of argument values.
 */
namespace melbeVo
{
    /// <summary>
    /// 事件接口：名称及参数
    /// </summary>
    public interface IEvent
    {
        string GetName();
        object[] GetValue();
    }
}

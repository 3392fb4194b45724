/*
 * Six framework base event identifiers, valued 0 to 5 in declaration order.
 */
namespace melbeVo.Enums
{
    /// <summary>
    /// 框架基础事件
    /// </summary>
    public enum Enum_Base
    {
        Alive,
        SocketClosed,
        OnShow_CMD,
        OnHidden_CMD,
        Qst_watting,
        Rsp_callBacked
    }
}

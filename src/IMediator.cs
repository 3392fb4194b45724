/*
 * Mediator contract: a name plus window and shown flags.
 */
namespace melbeVo
{
    /// <summary>
    /// 视图中介接口
    /// </summary>
    public interface IMediator : ILogic, IData
    {
        string mediatorName { get; }
        bool is_Window { get; }
        bool is_Show { get; }
    }
}

/*
 * Command contract: a settable name, plus execute taking the triggering event.
 */
namespace melbeVo
{
    /// <summary>
    /// 命令接口
    /// </summary>
    public interface ICommand : ILogic, IData
    {
        string commandName { get; set; }
        void execute(IEvent evt);
    }
}

/*
 * Single entry point joining event dispatch with command, proxy and mediator registries, each
 * keyed by a name, plus HttpGetInfo, which takes a url and param and returns a string.
 */
using System;

namespace melbeVo
{
    /// <summary>
    /// 门面接口：命令、视图、数据及事件
    /// </summary>
    public interface IFacade : IEventDispatcher
    {
        /// <summary>
        /// Commands are registered by type rather than instance; ExampleGame registers
        /// ExampleCommand as "OpenWindow".
        /// </summary>
        void RegisterCmd(Type command, string NAME);
        void RemoveCmd(string NAME);
        bool HasCmd(string NAME);
        ICommand GetCmd(string NAME);
        void ExecuteCmd(IEvent evt);

        IProxy RegisterProxy(IProxy proxy, string NAME);
        IProxy GetProxy(string NAME);
        void RemoveProxy(string NAME);
        bool HasProxy(string NAME);

        IMediator RegisterMediator(IMediator mediator, string NAME);
        IMediator GetMediator(string NAME);
        void RemoveMediator(string NAME);
        bool HasMediator(string NAME);

        string HttpGetInfo(string url, string param);
    }
}

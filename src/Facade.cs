/// <summary>
/// Pure c# 架构入口
/// 增加类界说(类定义)：http://wiki.unity3d.com/index.php?title=CSharpClassDefinition
/// </summary>
using System;

namespace melbeVo
{
    /// <summary>
    /// Singleton entry point. It forwards command, proxy and mediator calls to the three manager
    /// singletons, and event calls to Officer's default carrier.
    /// </summary>
    public class Facade : IFacade, IEventDispatcher
    {
        /// <summary>
        /// 开启调试模式
        /// </summary>
        public static bool isDebug = false;

        private CommandManager _mCommandManager;                                   //命令管理器
        private MediatorManager _mMediatorManager;                                 //视图交互管理器
        private ProxyManager _mProxyManager;                                       //数据交互管理器

        /// <summary>
        /// Built during static initialization. Types that read Facade.instance in their
        /// constructors, such as CommandBasic and MediatorBasic, receive this single object.
        /// </summary>
        public static readonly Facade instance = new Facade();
        private Facade()
        {
            // init runs before the manager fields below are assigned, so code in it cannot use
            // them through these fields.
            init();                                         //重写后初始化数据

            _mCommandManager = CommandManager.instance;      //初始化命令
            _mMediatorManager = MediatorManager.instance;    //初始化视图
            _mProxyManager = ProxyManager.instance;          //初始化数据
        }

        protected virtual void init()
        {
        }

        #region CommandManager 命令管理器
        public void RegisterCmd(Type command, string NAME)
        {
            // The return value of RegisterCommand is dropped; call GetCmd to obtain the instance.
            _mCommandManager.RegisterCommand(command, NAME);
        }

        public void RemoveCmd(string NAME)
        {
            // Commands with keep set are not removed; see CommandManager.RemoveCommand.
            _mCommandManager.RemoveCommand(NAME);
        }

        public bool HasCmd(string NAME)
        {
            return _mCommandManager.HasCommand(NAME);
        }

        public ICommand GetCmd(string NAME)
        {
            return _mCommandManager.GetCommand(NAME);
        }

        //发送命令:框架对外的接口（把命令名称映射到这个接口，然后通过这个接口来间接调用命令管理器里处理）
        public void ExecuteCmd(IEvent evt)
        {
            // Runs only the single command registered under the event name. DispatchEvent, by
            // contrast, calls every listener of that name.
            _mCommandManager.ExecuteCommand(evt);
        }

        #endregion

        #region ProxyManager 数据管理器
        /// <summary>
        /// 通过方法，注册数据
        /// </summary>
        /// <param name="NAME">类名</param>
        /// <param name="proxy">类名实例化</param>
        /// <returns></returns>
        public IProxy RegisterProxy(IProxy proxy, string NAME)
        {
            // Registering a different proxy under an existing name disposes the old one first; see
            // ProxyManager.RegisterProxy.
            return _mProxyManager.RegisterProxy(proxy, NAME);
        }

        public IProxy GetProxy(string NAME)
        {
            return _mProxyManager.GetProxy(NAME);
        }

        public void RemoveProxy(string NAME)
        {
            _mProxyManager.RemoveProxy(NAME);
        }

        public bool HasProxy(string NAME)
        {
            return _mProxyManager.HasProxy(NAME);
        }

        #endregion

        #region MediatorManager 视图管理器
        public IMediator RegisterMediator(IMediator mediator, string NAME)
        {
            // A repeated name replaces the table entry without calling Create or Dispose on either
            // object.
            return _mMediatorManager.RegisterMediator(mediator, NAME);
        }

        public IMediator GetMediator(string NAME)
        {
            return _mMediatorManager.GetMediator(NAME);
        }

        public void RemoveMediator(string NAME)
        {
            _mMediatorManager.RemoveMediator(NAME);
        }

        public bool HasMediator(string NAME)
        {
            return _mMediatorManager.HasMediator(NAME);
        }

        #endregion

        #region EventDispatcher 派发事件
        /// <summary>
        /// 广播事件（所有的模块能力）
        /// </summary>
        /// <param name="evt">事件（名称及参数）</param>
        public void DispatchEvent(IEvent evt)
        {
            // Events go to the carrier under Officer's default key, which is created on first use.
            // Listeners added directly to EventDispatcher.instance do not receive them.
            Officer.instance.GetCarrier().DispatchEvent(evt);
        }

        public void AddEvent(string eventName, Func<object[], bool> handler)
        {
            // Pair every AddEvent with RemoveEvent through the facade, since each carrier keeps
            // its own handler table.
            Officer.instance.GetCarrier().AddEvent(eventName, handler);
        }

        public void RemoveEvent(string eventName, Func<object[], bool> handler)
        {
            Officer.instance.GetCarrier().RemoveEvent(eventName, handler);
        }

        public bool HasEvent(string eventName, Func<object[], bool> handler)
        {
            return Officer.instance.GetCarrier().HasEvent(eventName, handler);
        }

        #endregion

        #region 对Http请求的封装
        /// <summary>
        /// 发送http请求获取数据
        /// 同步的方式使用： 不然在ui上会卡顿（转动）
        /// </summary>
        public string HttpGetInfo(string url, string param)
        {
            // Hands back whatever HttpUtils.HttpGet returns for the url and param.
            return HttpUtils.HttpGet(url, param);
        }
        #endregion
    }
}

/*
 * Base for controller commands: a subclass implements OnCreate, OnExecute and OnDispose, and this
 * class wraps them with logging, recovery and teardown. CommandManager creates an instance by
 * reflection, sets commandName, then calls Create, which runs OnCreate and queues the name for
 * recovery unless keep is set. Each execute first drains the sub-command queue and then runs
 * OnExecute with the same event. Dispose runs OnDispose and then unregisters the mediator and
 * proxy fields from the facade.
 */
using System;
using System.Collections.Generic;

namespace melbeVo
{
    /// <summary>
    /// 逻辑层（Controller）命令基类：
    /// 1.加载资源及场景（最初代码入口）
    /// 2.监听视图（Mediator）广播事件
    /// 3.监听http请求协议事件
    /// </summary>
    public abstract class CommandBasic : ICommand, ILogic, IData
    {
        protected IFacade facade;           // 全局门面
        /// <summary>
        /// CommandManager.AddInRecovery reads this once at Create time, and RemoveCommand reads it
        /// again later, so set it before Create if the command must survive recovery.
        /// </summary>
        private bool _KEEP = false;         // 是否常驻
        protected string _NAME;             // 名称

        // Command内部专车队列
        Queue<Type> _queueCommand;

        /// <summary>
        /// 命令 视图层（View）
        /// </summary>
        protected IMediator mediator;
        /// <summary>
        /// 命令 数据层（Model）
        /// </summary>
        protected IProxy proxy;

        public CommandBasic()
        {
            _queueCommand = new Queue<Type>();
            facade = Facade.instance;
        }

        /// <summary>
        /// 初次映射逻辑
        /// </summary>
        /// <param name="evt"></param>
        protected abstract void OnExecute(IEvent evt);

        /// <summary>
        /// 创建(当前)自己及相关资源
        /// </summary>
        public abstract void OnCreate();

        /// <summary>
        /// 销毁(当前)自己及相关资源
        /// </summary>
        protected abstract void OnDispose();
        #region IData和ILogic的临时实现
        public virtual string commandName
        {
            get { return _NAME; }
            set { _NAME = value; }
        }

        public bool keep
        {
            get { return _KEEP; }
            set { _KEEP = value; }
        }

        /// <summary>
        /// 创建
        /// </summary>
        public void Create()
        {
            if (Facade.isDebug)
            {
                DebugTool.LogRed(string.Format("创建 逻辑命令{0}", commandName));
            }

            //执行命令函数
            OnCreate();

            //加进回收器里,用以区分并选择回收的地方
            CommandManager.AddInRecovery(this);
        }

        /// <summary>
        /// 子命令队列
        /// 当前命令逻辑有其他命令的时候调用这个方法 把额外命令逻辑加入队列执行
        /// </summary>
        /// <param name="classType"></param>
        protected virtual void AddSubCommand(Type classType)
        {
            //防治报空
            if (_queueCommand != null)
            {
                // Only the type is stored here. An instance is built later in _Command by
                // Activator.CreateInstance, so the type needs a public parameterless constructor
                // and must implement ICommand.
                _queueCommand.Enqueue(classType);
            }
        }

        /// <summary>
        /// 开始执行
        /// </summary>
        /// <param name="evt"></param>
        public void execute(IEvent evt)
        {
            if (_queueCommand != null)
            {
                //command里面套command执行
                _Command(evt);
            }

            //初次映射逻辑
            OnExecute(evt);
        }

        /// <summary>
        /// command里面套command执行
        /// 执行优先级，先进先出
        /// </summary>
        private void _Command(IEvent e)
        {
            // Sub-commands run first in, first out. Each one is a fresh instance that is not
            // registered, named or passed through Create. The queue is empty afterwards, so a type
            // added once runs only on the next execute.
            while (_queueCommand.Count > 0)
            {
                //清空命令队列，执行命令里边的子命令
                ICommand command = (ICommand)Activator.CreateInstance(_queueCommand.Dequeue());
                command.execute(e);
            }
        }

        /// <summary>
        /// 移除命令逻辑自己
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogRed(string.Format("移除逻辑命令:{0}", commandName));
                }

                //当前实例资源释放
                OnDispose();

                //解绑对中介(视图)的引用
                if (mediator != null)
                {
                    // A mediator or proxy field is cleared only when the facade still holds that
                    // name. The manager skips the actual removal when the registered object has
                    // keep set, but the field is still cleared.
                    if (facade.HasMediator(mediator.mediatorName))
                    {
                        facade.RemoveMediator(mediator.mediatorName);
                        mediator = null;
                    }
                }

                //解绑对数据代理的引用
                if (proxy != null)
                {
                    if (facade.HasProxy(proxy.proxyName))
                    {
                        facade.RemoveProxy(proxy.proxyName);
                        proxy = null;
                    }
                }
            }
            catch (Exception e)
            {
                DebugTool.LogError("移除Command逻辑命令时异常！" + e.StackTrace);
            }
        }
        #endregion
    }
}

/*
 * Keeps one command instance per name in a static table and routes events to it: ExecuteCommand
 * looks up the event name and calls that command's execute. RegisterCommand builds a command by
 * reflection only the first time a name is seen, sets its name, runs Create and stores it; later
 * registrations return the stored instance. Create also feeds the static recovery queue through
 * AddInRecovery. RemoveForRecovery later removes those names through the facade, sparing the one
 * that matches the current loaded level.
 */
using System;
using System.Collections.Generic;

namespace melbeVo
{
    /// <summary>
    /// Command（command）管理器
    /// 
    /// 临时存储：保存Key=No，Value=(ICommand)对应的Command 
    /// 通过key映射对应的命令(反射)：
    /// 当预先定义的commandname在业务里发生调用时，会传到这里来执行
    /// 举例，比如逻辑添加了一个显示面板的(WndManager)命令操作，这里是找到对应的逻辑，而逻辑里会包含面板的view
    /// 
    /// 多个模块耦合时候：
    /// （1） 比如：send发送反馈逻辑命令 和 派发事件;但是目的都是为了执行相应的逻辑
    /// （2） 只需要获取CommandData及其发送反馈 && 派发命令 &&　存储命令　&& Response（类似：回执功能）
    /// （3） 存储命令　　...
    /// </summary>
    public class CommandManager : ICommandManager
    {
        /// <summary>
        /// 临时存储:保存第一次映射创建的命令
        /// </summary>
        private static Dictionary<string, ICommand> m_commandTable = new Dictionary<string, ICommand>();

        public static CommandManager instance = new CommandManager();
        private CommandManager()
        { }

        /// <summary>
        /// 执行命令
        /// </summary>
        public void ExecuteCommand(IEvent evt)
        {
            // An unregistered name is logged and ignored. The name comes from IEvent.GetName, so
            // for a CEvent any "_evt" has already been stripped.
            if (m_commandTable.ContainsKey(evt.GetName()).Equals(false))
            {
                DebugTool.LogError("没有找到相关注册命令：" + evt.GetName());
                return;
            }

            m_commandTable[evt.GetName()].execute(evt);
        }

        /// <summary>
        /// 注册命令
        /// </summary>
        /// <param name="commandClass">命令的类类型</param>
        /// <param name="NAME">命令的名字</param>
        /// <returns></returns>
        public ICommand RegisterCommand(Type commandClass, string NAME)
        {
            if (HasCommand(NAME).Equals(false))
            {
                //创建命令(反射机制)
                ICommand cmd = (ICommand)Activator.CreateInstance(commandClass);
                if (cmd == null)
                {
                    DebugTool.LogError(NAME + "注册命令失败!");
                    return null;
                }

                //名字有了之后开始初始化
                cmd.commandName = NAME;
                // The name is assigned before Create because Create logs it and AddInRecovery
                // enqueues commandName. The table key below is also read back from commandName.
                if (Facade.isDebug)
                {
                    DebugTool.LogCyan("创建命令" + NAME);
                }

                //创建逻辑
                cmd.Create();
                //存入命令表
                m_commandTable.Add(cmd.commandName, cmd);
            }
            else
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogCyan("创建[单例]命令" + NAME);
                }
            }
            // Both branches end here, so a duplicate name yields the existing instance and
            // commandClass is ignored.
            return GetCommand(NAME);
        }

        /// <summary>
        /// 获取命令
        /// </summary>
        /// <param name="NAME">命令名称</param>
        /// <returns>命令</returns>
        public ICommand GetCommand(string NAME)
        {
            if (HasCommand(NAME).Equals(false))
            {
                DebugTool.LogError(NAME + "注册命令失败!");
                return null;
            }
            return m_commandTable[NAME];
        }

        /// <summary>
        /// 是否已有命令
        /// </summary>
        /// <param name="NAME"></param>
        /// <returns></returns>
        public bool HasCommand(string NAME)
        {
            return m_commandTable.ContainsKey(NAME);
        }

        /// <summary>
        /// 移除命令
        /// </summary>
        /// <param name="NAME"></param>
        public void RemoveCommand(string NAME)
        {
            if (HasCommand(NAME).Equals(true))
            {
                // Commands with keep set stay in the table without being disposed, so a later
                // RegisterCommand with the same name returns that same instance.
                if (!GetCommand(NAME).keep)
                {
                    GetCommand(NAME).Dispose();
                    m_commandTable.Remove(NAME);
                }
                else
                {
                    if (Facade.isDebug)
                    {
                        DebugTool.LogRed(string.Format("保持 逻辑命令{0}", NAME));
                    }
                }
            }
        }

        /// <summary>
        /// 把键存储器里的键添加一份存储到回收器里
        /// </summary>
        /// <param name="cmd"></param>
        public static void AddInRecovery(ICommand cmd)
        {
            // Only the name is queued, and the keep flag is read once, here. Commands with keep
            // set at this moment are never queued.
            if (!cmd.keep)
            {
                _queueExecute.Enqueue(cmd.commandName);
            }
        }

        static Queue<string> _queueExecute = new Queue<string>();
        /// <summary>
        /// 从键存储器里释放总需要的对象
        /// </summary>
        public static void RemoveForRecovery()
        {
            if (_queueExecute.Count < 1)
            {
                DebugTool.LogPurple("没有需删除：" + _queueExecute);
                return;
            }

            // The count is taken once, so each queued name is examined exactly once even though
            // matches are put back. Example: queue A, Menu, B with current level Menu removes A
            // and B, leaves Menu queued and logs 1.
            for (int i = _queueExecute.Count - 1; i >= 0; i--)
            {
                string key = _queueExecute.Dequeue();
                if (key != LoadingScene.CurWasLoadedLevelName)
                {
                    Facade.instance.RemoveCmd(key);
                }
                else
                {
                    _queueExecute.Enqueue(key);
                }
            }

            if (Facade.isDebug)
            {
                DebugTool.LogPurple("已回收：" + _queueExecute.Count);
            }
        }
    }
}

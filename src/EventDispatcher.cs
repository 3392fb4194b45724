/*
 * Stores, per event name, an ordered list of handlers that take the event's parameter array and
 * return success. AddEvent appends a handler once per name, RemoveEvent drops it, and
 * DispatchEvent calls every handler registered under the event's name, in registration order, with
 * evt.GetValue(). The static instance is one dispatcher. The protected constructor lets subclasses
 * such as Carrier keep separate tables, and the facade's event methods use a carrier from Officer
 * rather than this instance.
 */
using System;
using System.Collections.Generic;


namespace melbeVo
{
    /// <summary>
    /// 事件转发器
    /// 1、监听事件
    /// 2、派发事件（广播事件）
    /// 
    /// 事件转发器的处理方式：
    ///
    /// 方便理解事件管理器的工作方式，先用一个事件我们会用到的函数做个梳理：
    /// 监听事件：AddEvent
    /// 派发事件: DispatchEvent
    /// 移除事件: RemoveEvent
    ///
    /// 与监听相关的函数：_initListen，里边会初始化、管理具体的监听流程（使用Dictionary是为了快速查找）
    /// 派发事件: _emit，把参数取出，触发监听对应的事件处理函数（回调）
    /// 移除事件: _removeEvent，移除对应的监听
    ///
    /// 另外说明的是，采用dictionary类型保存的话，查找速度非常快，效率很高，所以我们的Carrier采用了这种数据类型。
    /// </summary>
    public class EventDispatcher : IEventDispatcher
    {
        /// <summary>
        /// 事件存储队列
        /// </summary>
        private Dictionary<string, List<Func<object[], bool>>> m_eventQueue;            //事件队列

        /// <summary>
        /// 全局监听事件转发器（邮箱）
        /// </summary>
        public static EventDispatcher instance = new EventDispatcher();

        protected EventDispatcher()
        {
            // A name's list is created on the first AddEvent for that name. It stays in the table,
            // possibly empty, after its last handler is removed; only RemoveAllEvent drops it.
            m_eventQueue = new Dictionary<string, List<Func<object[], bool>>>();
        }

        /// <summary>
        /// 派发（广播）事件
        /// </summary>
        /// <param name="evt"></param>
        public void DispatchEvent(IEvent evt)
        {
            _emit(evt);
        }

        /// <summary>
        /// 监听事件
        /// </summary>
        /// <param name="eventName">事件名称</param>
        /// <param name="handler">自定义处理方法</param>
        public void AddEvent(string eventName, Func<object[], bool> handler)
        {
            // Null handlers are silently ignored by _initListen.
            _initListen(eventName, handler);
        }

        /// <summary>
        /// 内部事件派发
        /// emit 发射，使发光的意思
        /// </summary>
        /// <param name="evt"></param>
        private void _emit(IEvent evt)
        {
            List<Func<object[], bool>> lsEvents;//记录对应注册的命令操作方法
            // An event name with no listeners is ignored without any log.
            if (m_eventQueue.TryGetValue(evt.GetName(), out lsEvents))
            {
                lsEvents = new List<Func<object[], bool>>(lsEvents);//遍历副本，处理方法在派发中移除监听时不会跳过下一个
                for (int i = 0; i < lsEvents.Count; i++)
                {
                    // A handler returning false only produces an error log, and the remaining
                    // handlers still run. Exceptions from a handler are not caught here and stop
                    // the loop.
                    if (!lsEvents[i](evt.GetValue()))
                    {
                        //处理方法返回失败时打印日志，便于观察调试
                        DebugTool.LogError("DispatchEvent执行异常" + this + "，事件ID：" + lsEvents[i]);
                    }
                }
            }

        }

        public void RemoveEvent(string eventName, Func<object[], bool> handler)
        {
            _removeEvent(eventName, handler);
        }

        public bool HasEvent(string eventName, Func<object[], bool> handler)
        {
            return _hasEvent(eventName, handler);
        }

        private void _initListen(string eventName, Func<object[], bool> handler)
        {
            //获取委托是空的话，直接返回
            if (handler == null)
            {
                return;
            }

            List<Func<object[], bool>> funcLs;//记录对应注册的命令操作方法

            //判断缓存里的事件：如果没有的话，把这个事件添加进去
            if (m_eventQueue.ContainsKey(eventName).Equals(false))
            {
                funcLs = new List<Func<object[], bool>>();
                m_eventQueue.Add(eventName, funcLs);
            }
            else
            {
                funcLs = m_eventQueue[eventName];
            }

            // Contains compares delegates by target and method. Registering the same method on the
            // same object twice therefore keeps a single entry.
            if (funcLs.Contains(handler).Equals(false))
            {
                //如果缓存里没有，就添加进去
                funcLs.Add(handler);
            }
            else
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogWarning(this
                        + "重复监听事件，名称：" + eventName + "，委托：" + handler
                        + "，当前状态：" + m_eventQueue.Count);
                }
            }
        }

        public void RemoveAllEvent()
        {
            Clear();
        }

        private void Clear()
        {
            foreach (KeyValuePair<string, List<Func<object[], bool>>> lsEvent in m_eventQueue)
            {
                // Each list is emptied before the table is cleared, which also empties any list a
                // caller still holds a reference to. Copies already made by _emit keep running.
                lsEvent.Value.Clear();
            }

            m_eventQueue.Clear();
        }


        /// <summary>
        /// 移除监听事件
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="handler"></param>
        private void _removeEvent(string eventName, Func<object[], bool> handler)
        {
            //获取委托是空的话，直接返回
            if (handler == null)
            {
                return;
            }

            if (m_eventQueue.ContainsKey(eventName).Equals(false))
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogWarning(this + "事件移除失败，名称：" + eventName + "，委托：" + handler + "，当前状态：" + m_eventQueue.Count);
                }
                return;
            }

            //因为上面已经判断过存储器是否包含了此事件，所以不用担心异常，因为这里肯定有
            List<Func<object[], bool>> eventLs = m_eventQueue[eventName];
            // Removing a handler that was never added, or one under an unknown name, does nothing
            // beyond a warning in debug mode.
            if (eventLs.Contains(handler).Equals(true))
            {
                eventLs.Remove(handler);
            }
            else
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogWarning(this
                        + "事件移除失败，名称：" + eventName 
                        + "，委托：" + handler + "，当前状态：" + m_eventQueue.Count);
                }
            }
        }

        private bool _hasEvent(string eventName, Func<object[], bool> handler)
        {
            if (m_eventQueue.ContainsKey(eventName))
            {
                // Checks the exact name and handler pair. A name whose list is empty returns
                // false.
                if (m_eventQueue[eventName].Contains(handler) == true)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

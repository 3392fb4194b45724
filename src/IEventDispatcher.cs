/*
 * Handlers take the event's argument array and return a bool; adding, removing and checking each
 * name both the event and the handler.
 */
using System;

namespace melbeVo
{
    /// <summary>
    /// 事件转发器接口：监听、派发、移除事件
    /// </summary>
    public interface IEventDispatcher
    {
        void DispatchEvent(IEvent evt);
        void AddEvent(string eventName, Func<object[], bool> handler);
        void RemoveEvent(string eventName, Func<object[], bool> handler);
        bool HasEvent(string eventName, Func<object[], bool> handler);
    }
}

namespace melbeVo
{
    /// <summary>
    /// 事件：
    /// 事件采用以键值对形式保存(Dictionary)
    /// 要求：
    /// 1）、eventName格式为：“  XXX_EVENT ”或者“XXX_EVT”
    /// 2）、nParams 的值类型，和函数注册时的参数必须匹配
    /// </summary>
    public class CEvent : IEvent
    {
        /// <summary>
        /// 事件 名称
        /// </summary>
        string _eventName = "";
        /// <summary>
        /// 事件 传递的参数
        /// </summary>
        object[] _params;

        /// <summary>
        /// 带参数的事件
        /// </summary>
        /// <param name="eventName">事件名称</param>
        /// <param name="param">事件参数</param>
        public CEvent(string eventName, params object[] param)
        {
            //避免按字符输入的时候名称后面缀的字符问题
            _eventName = eventName.Replace("_evt", "");

            // Every lowercase "_evt" anywhere in the name was removed above, but "_EVT" is kept. A
            // single object[] argument becomes the whole parameter array, not one element.
            _params = param;
        }

        /// <summary>
        /// 获取事件名称
        /// </summary>
        /// <returns>The name.</returns>
        public string GetName()
        {
            return _eventName;
        }

        /// <summary>
        /// 获取传递参数
        /// </summary>
        /// <returns>The value.</returns>
        public object[] GetValue()
        {
            return _params;
        }
    }
}

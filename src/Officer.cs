using System.Collections.Generic;

namespace melbeVo
{
    /// <summary>
    /// 队长(传递指令消息):
    /// 1、广播消息
    /// 2、接受广播消息
    /// </summary>
    public class Officer
    {
        /// <summary>
        /// 默认小车名称
        /// </summary>
        private static string _DEFAULTNAME = "def";

        /// <summary>
        /// 私有 “通讯小车”s 的存储队列
        /// </summary>
        private Dictionary<string, IEventDispatcher> m_carriers;

        private Officer()
        {
            m_carriers = new Dictionary<string, IEventDispatcher>();
        }

        /// <summary>
        /// 添加 通讯小车
        /// </summary>
        /// <param name="carrier"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public IEventDispatcher AddCarrier(IEventDispatcher carrier, string name = "")
        {
            // The key is "def" plus the name, so the default name "" maps to "def".
            string key = _DEFAULTNAME + name;
            if (m_carriers.ContainsKey(key).Equals(false))
            {
                // An existing carrier is never replaced. The passed carrier is still returned,
                // even when it was not stored.
                m_carriers[key] = carrier;
            }
            return carrier;
        }

        /// <summary>
        /// 获取 通讯小车
        /// 当没有，就生成一个新的新的
        /// </summary>
        /// <param name="carrierName"></param>
        /// <returns></returns>
        public IEventDispatcher GetCarrier(string carrierName = "")
        {
            string key = _DEFAULTNAME + carrierName;
            if (HasCarrier(carrierName).Equals(true))
            {
                return m_carriers[key];
            }
            else
            {
                // The first lookup of a name creates and stores an empty Carrier.
                return AddCarrier(new Carrier(), carrierName);
            }
        }

        /// <summary>
        /// 是否包含此 通讯小车
        /// </summary>
        /// <param name="carrierName"></param>
        /// <returns></returns>
        public bool HasCarrier(string carrierName = "")
        {
            string key = _DEFAULTNAME + carrierName;
            return m_carriers.ContainsKey(key);
        }

        /// <summary>
        /// 移除 通讯小车
        /// </summary>
        /// <param name="carrierName"></param>
        public void RemoveCarrier(string carrierName = "")
        {
            string key = _DEFAULTNAME + carrierName;
            // After removal, the next GetCarrier creates a fresh carrier. Listeners on the old one
            // are no longer reached.
            if (HasCarrier(carrierName).Equals(true))
            {
                m_carriers.Remove(key);
            }
        }

        public static Officer instance = new Officer();    // 队长单例模式
    }
}

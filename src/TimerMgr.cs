/*
 * The two dictionaries share keys: one holds the seconds left, the other the callback. Each update
 * subtracts the frame time and fires an entry once it reaches zero or below.
 */
using System;
using System.Collections.Generic;

namespace melbeVo
{
    /// <summary>
    /// 延时调用：到时执行一次（由FrameAction每帧驱动）
    /// </summary>
    public class TimerMgr
    {
        private static Dictionary<string, float> m_delays = new Dictionary<string, float>();
        private static Dictionary<string, Action> m_callbacks = new Dictionary<string, Action>();

        /// <summary>
        /// 注册延时调用
        /// </summary>
        /// <param name="key">名称</param>
        /// <param name="delay">延时（秒）</param>
        /// <param name="callback">到时执行</param>
        public static void Register(string key, float delay, Action callback)
        {
            // An existing key is overwritten, restarting its delay with the new callback.
            m_delays[key] = delay;
            m_callbacks[key] = callback;
        }

        /// <summary>
        /// 每帧计时，到时的执行后移除
        /// </summary>
        public static void Update(float deltaTime)
        {
            // Iterates a copy of the keys because entries are removed inside the loop; a 0.05 s
            // delay at 1/30 s per frame fires on the second update.
            foreach (string key in new List<string>(m_delays.Keys))
            {
                m_delays[key] -= deltaTime;
                if (m_delays[key] <= 0)
                {
                    Action callback = m_callbacks[key];
                    m_delays.Remove(key);
                    m_callbacks.Remove(key);
                    callback();
                }
            }
        }
    }
}

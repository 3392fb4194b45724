/*
 * Thin static wrappers over UnityEngine.Debug; the colored variants all log at the normal level
 * through Debug.Log, differing only in the color placed in the tag.
 */
using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 日志工具：输出到UnityEngine.Debug，彩色日志使用Unity的富文本
    /// </summary>
    public class DebugTool
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }

        public static void LogWarning(object message)
        {
            Debug.LogWarning(message);
        }

        public static void LogRed(object message)
        {
            Debug.Log(Color(message, "red"));
        }

        public static void LogCyan(object message)
        {
            Debug.Log(Color(message, "cyan"));
        }

        public static void LogPurple(object message)
        {
            Debug.Log(Color(message, "purple"));
        }

        public static void LogBlue(object message)
        {
            Debug.Log(Color(message, "blue"));
        }

        public static void LogPink(object message)
        {
            // Pink is given as a hex RGB value, which the color tag accepts as well as names.
            Debug.Log(Color(message, "#ff69b4"));
        }

        public static void LogYellow(object message)
        {
            Debug.Log(Color(message, "yellow"));
        }

        /// <summary>
        /// Wraps the message's text in the tag: Color("hi", "red") gives
        /// &lt;color=red&gt;hi&lt;/color&gt;, and a null message leaves nothing between the tags.
        /// </summary>
        private static string Color(object message, string color)
        {
            return string.Format("<color={0}>{1}</color>", color, message);
        }
    }
}

// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Writes a line to the console and raises Application.logMessageReceived.
    /// </summary>
    public class Debug
    {
        public static void Log(object message)
        {
            Write(message, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Write(message, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Write(message, LogType.Error);
        }

        static void Write(object message, LogType type)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type + ": " + text);
            Application.Raise(text, type);
        }
    }
}

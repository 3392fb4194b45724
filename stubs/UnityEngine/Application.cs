// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static int targetFrameRate { get; set; }

        /// <summary>
        /// Loads the named scene of the build in the background.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            return new AsyncOperation(Engine.SceneIndex(name));
        }

        internal static void Raise(string text, LogType type)
        {
            LogCallback callback = logMessageReceived;
            if (callback != null)
            {
                callback(text, "", type);
            }
        }
    }
}

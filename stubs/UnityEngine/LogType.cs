// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Log
    }
}

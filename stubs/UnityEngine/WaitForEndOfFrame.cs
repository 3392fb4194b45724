// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    /// <summary>
    /// Yielded from a coroutine: it resumes at the end of this frame.
    /// </summary>
    public class WaitForEndOfFrame
    {
    }
}

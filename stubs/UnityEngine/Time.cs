// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public class Time
    {
        public static float timeScale { get; set; } = 1;

        /// <summary>
        /// The last frame's time, scaled by timeScale (set by Engine.Frame).
        /// </summary>
        public static float deltaTime { get; internal set; }
    }
}

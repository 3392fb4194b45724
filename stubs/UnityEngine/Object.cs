// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Destroys a GameObject at once: OnDisable, OnDestroy, its children and coroutines.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).Kill();
        }

        /// <summary>
        /// Keeps a GameObject through scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }
}

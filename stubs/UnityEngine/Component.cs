// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }
}

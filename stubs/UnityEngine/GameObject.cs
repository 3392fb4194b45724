// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag { get; set; }
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Adds a component; on an active object a MonoBehaviour gets Awake, then OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && activeSelf)
            {
                behaviour.Enable();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// This object's components and those of its children, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!activeSelf && !includeInactive)
            {
                return;
            }
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            // Children are left alone here, so their scripts get no OnEnable or OnDisable, unlike
            // Unity, where the change reaches the whole hierarchy.
            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                {
                    continue;
                }
                if (value)
                {
                    behaviour.Enable();
                }
                else if (behaviour.awake)
                {
                    Engine.Send(behaviour, "OnDisable");
                }
            }
        }

        /// <summary>
        /// Calls the named message on every MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // A method name that no behaviour declares is ignored here, whereas Unity's default
            // options log an error when a message has no receiver.
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Engine.Send(component, methodName, value);
                }
            }
        }

        /// <summary>
        /// The first active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Only activeSelf is checked, so an object under an inactive parent is found here,
            // unlike Unity, which returns only objects active in the hierarchy.
            return Engine.objects.Find(go => go.activeSelf && go.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
        }

        internal void Kill()
        {
            if (!Engine.objects.Remove(this))
            {
                return;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Kill();
            }
            foreach (Component component in components)
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null || !behaviour.awake)
                {
                    continue;
                }
                if (activeSelf)
                {
                    Engine.Send(behaviour, "OnDisable");
                }
                Engine.Send(behaviour, "OnDestroy");
                behaviour.StopAllCoroutines();
            }
            transform.SetParent(null);
        }
    }
}

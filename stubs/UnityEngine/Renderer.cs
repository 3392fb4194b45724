// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    /// <summary>
    /// Holds its materials; material and sharedMaterial are the first of them.
    /// </summary>
    public class Renderer : Component
    {
        Material[] slots = new Material[0];

        public Material[] sharedMaterials
        {
            get { return slots; }
            set { slots = value; }
        }

        public Material[] materials
        {
            get { return slots; }
            set { slots = value; }
        }

        public Material sharedMaterial
        {
            get { return slots.Length > 0 ? slots[0] : null; }
            set { slots = new[] { value }; }
        }

        public Material material
        {
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }
    }
}

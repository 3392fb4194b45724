// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    /// <summary>
    /// An image: materials hold it by name, as "_MainTex".
    /// </summary>
    public class Texture : Object
    {
    }
}

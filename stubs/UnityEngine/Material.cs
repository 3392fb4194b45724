// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures;

        public Shader shader { get; set; }

        public Material(Shader shader)
        {
            this.shader = shader;
            textures = new Dictionary<string, Texture>();
        }

        /// <summary>
        /// A copy: the same shader and textures.
        /// </summary>
        public Material(Material source)
        {
            shader = source.shader;
            textures = new Dictionary<string, Texture>(source.textures);
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            Texture texture;
            textures.TryGetValue(name, out texture);
            return texture;
        }
    }
}

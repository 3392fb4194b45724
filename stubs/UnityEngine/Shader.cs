// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> engineShaders = new Dictionary<string, Shader>();

        /// <summary>
        /// A shader made outside the engine (as from an asset bundle): not the one Find gives.
        /// </summary>
        public Shader(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The engine's shader of that name.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader;
            if (!engineShaders.TryGetValue(name, out shader))
            {
                shader = new Shader(name);
                engineShaders.Add(name, shader);
            }
            return shader;
        }
    }
}

// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine
{
    public class Random
    {
        static readonly System.Random source = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)source.NextDouble() * (max - min);
        }
    }
}

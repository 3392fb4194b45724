// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A scene loading in the background: progress rises each frame and holds at 0.9
    /// while allowSceneActivation is false; then the scene loads and progress is 1.
    /// </summary>
    public class AsyncOperation
    {
        readonly int scene;

        public float progress { get; private set; }
        public bool allowSceneActivation { get; set; }

        internal AsyncOperation(int scene)
        {
            this.scene = scene;
            allowSceneActivation = true;
            Engine.loading.Add(this);
        }

        internal void Advance()
        {
            if (allowSceneActivation && progress >= 0.9f)
            {
                Engine.loading.Remove(this);
                progress = 1;
                Engine.LoadScene(scene);
            }
            else
            {
                progress = Math.Min(0.9f, progress + 0.1f);
            }
        }
    }
}

/*
 * Awake reads the Scrollbar on its own object into scroll; Program adds the Scrollbar first,
 * because Awake runs inside AddComponent.
 */
using System;
using UnityEngine.UI;

namespace melbeVo.Example
{
    /// <summary>
    /// Loading场景组件：进度条为同一对象上的Scrollbar
    /// </summary>
    public class ExampleLoading : LoadingScene
    {
        protected override void GameAwake()
        {
            scroll = gameObject.GetComponent<Scrollbar>();
        }

        public override void GameOnLevelWasLoaded()
        {
            Console.WriteLine("Loading scene loaded");
        }
    }
}

/*
 * Registers the Loading scene (a Scrollbar, then ExampleLoading) and the empty Main scene as build
 * scenes 0 and 1, then creates the Game object and steps the frames.
 */
using UnityEngine;
using UnityEngine.UI;

namespace melbeVo.Example
{
    /// <summary>
    /// 宿主（代替Unity）：场景、游戏主对象及帧
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            Engine.AddScene("Loading", () =>
            {
                GameObject loading = new GameObject("Loading");
                loading.AddComponent<Scrollbar>();
                loading.AddComponent<ExampleLoading>();
            });
            Engine.AddScene("Main", () => new GameObject("Main"));

            new GameObject("Game").AddComponent<ExampleGame>();
            for (int frame = 0; frame < 150; frame++)
            {
                // At 1/30 s each, 150 frames cover 5 simulated seconds.
                Engine.Frame(1f / 30);
            }
        }
    }
}

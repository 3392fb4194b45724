/*
 * Example game component: at start it subscribes a logging handler to the scene loading event,
 * registers ExampleCommand as "OpenWindow" and executes it. OnShow asks SceneLoadMgr for the Main
 * scene. The other hooks only log or do nothing, and SetChild and DropAllChildren return null.
 */
using System;
using melbeVo.Events;
using UnityEngine;

namespace melbeVo.Example
{
    /// <summary>
    /// 游戏主组件：执行命令打开窗口，窗口显示后进入Main场景
    /// </summary>
    public class ExampleGame : GameBasic
    {
        protected override void InitStart()
        {
            // The handler reads o[0] and o[1], so the event must carry at least two values.
            facade.AddEvent(SceneLoadEvent.Loading.ToString(), (object[] o) =>
            {
                Console.WriteLine(o[0] + " " + o[1]);
                return true;
            });
            facade.RegisterCmd(typeof(ExampleCommand), "OpenWindow");
            // The event name repeats the one registered on the line above, and "Window" is the
            // value ExampleCommand reads as its window name.
            facade.ExecuteCmd(new CEvent("OpenWindow", "Window"));
        }

        protected override void OnShow(string mdrName)
        {
            Console.WriteLine("OnShow: " + mdrName);
            SceneLoadMgr.instance.GotoScene("Main", () => Console.WriteLine("scene callback: Main"));
        }

        protected override void OnHidden(string mdrName)
        {
            Console.WriteLine("OnHidden: " + mdrName);
        }

        protected override void GameLevelWasLoaded(int levelID)
        {
            Console.WriteLine("level loaded: " + levelID);
        }

        protected override void NetWorkInitialized_callback()
        {
        }

        protected override void OnUpdate()
        {
        }

        protected override void waittingON()
        {
        }

        protected override void waittingOFF()
        {
        }

        public override IComponentBasic SetChild(IComponentBasic view)
        {
            return null;
        }

        public override IComponentBasic DropAllChildren(IComponentBasic view)
        {
            return null;
        }

        public override void Show()
        {
        }

        public override void Hide()
        {
        }
    }
}

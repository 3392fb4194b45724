/*
 * Runs GotoScene through the Loading scene to Main, by name and by build index, checking the
 * completion callback, the Loading progress events and the scrollbar. It also checks that the
 * commands cleared on the way out spare kept ones and the one named by CurWasLoadedLevelName.
 * Plain and Kept record disposal for those checks.
 */
using System.Collections.Generic;
using melbeVo.Events;
using UnityEngine;
using Xunit;

namespace melbeVo.Tests
{
    public class SceneLoadTests
    {
        class Plain : CommandBasic
        {
            public bool disposed;
            public override void OnCreate() { }
            protected override void OnExecute(IEvent evt) { }
            protected override void OnDispose() { disposed = true; }
        }

        class Kept : Plain
        {
            public override void OnCreate() { keep = true; }
        }

        static void Load(System.Action go)
        {
            go();
            // Runs frames until the Loading object is gone, capped at 300 so a stalled load fails
            // the asserts instead of hanging.
            for (int i = 0; i < 300 && GameObject.Find("Loading") != null; i++) { Host.Frames(1); }
        }

        [Fact]
        public void GotoSceneByNameAndByIdReachesTargetAndCallsBackOnce()
        {
            Host.Frames(1);
            List<float> sizes = new List<float>();
            // The Loading event's second value is read as the progress fraction.
            Facade.instance.AddEvent(SceneLoadEvent.Loading.ToString(), o => { sizes.Add((float)o[1]); return true; });
            int byName = 0, byId = 0;

            Load(() => SceneLoadMgr.instance.GotoScene("Main", () => byName++));
            Host.Frames(2);
            Assert.Equal(1, byName);
            Assert.NotNull(GameObject.Find("MainMarker"));
            // The expected 100 events from 0.01 to 1 mean progress is reported in steps of 0.01.
            Assert.Equal(100, sizes.Count);
            Assert.Equal(0.01f, sizes[0]);
            Assert.Equal(1f, sizes[99]);
            Assert.Equal(1f, TestLoading.lastScroll.size);

            Load(() => SceneLoadMgr.instance.GotoScene((byte)1, () => byId++));
            Host.Frames(2);
            Assert.Equal(1, byId);
            Assert.Equal(1, byName);
            // Each load passes through Loading (0) and then Main (1), so the last four levels the
            // game heard are 0, 1, 0, 1.
            Assert.Equal(new[] { 0, 1, 0, 1 }, Host.Game.levels.GetRange(Host.Game.levels.Count - 4, 4));
        }

        [Fact]
        public void RecoveryRemovesPlainCommandsButKeptAndCurrentOnes()
        {
            Host.Frames(1);
            Facade.instance.RegisterCmd(typeof(Plain), "J10Plain");
            Facade.instance.RegisterCmd(typeof(Kept), "J10Kept");
            Facade.instance.RegisterCmd(typeof(Plain), "J10Current");
            Plain plain = (Plain)Facade.instance.GetCmd("J10Plain");
            // Naming J10Current as the current level must spare it during recovery although it is
            // a plain command; the name is cleared after the load so other tests are unaffected.
            LoadingScene.CurWasLoadedLevelName = "J10Current";

            Load(() => SceneLoadMgr.instance.GotoScene("Main", null));
            LoadingScene.CurWasLoadedLevelName = "";

            Assert.True(plain.disposed);
            Assert.False(Facade.instance.HasCmd("J10Plain"));
            Assert.True(Facade.instance.HasCmd("J10Kept"));
            Assert.True(Facade.instance.HasCmd("J10Current"));
        }
    }
}

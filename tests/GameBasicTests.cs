/*
 * Drives the shared TestGame from Host through engine frames to check start-up, the per-frame
 * update, the coroutine carrier, the waiting-event hooks and survival across a scene load, and
 * checks that a view routes Unity messages to its hooks in order. Each game test first runs one
 * frame so the game has started before its counters are taken as baselines.
 */
using System.Collections;
using System.Collections.Generic;
using melbeVo.Enums;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace melbeVo.Tests
{
    public class GameBasicTests
    {
        [Fact]
        public void GameStartsOnceAndUpdatesEachFrameRunningOthersCoroutines()
        {
            Host.Frames(1);
            int updates = Host.Game.updates;
            List<int> steps = new List<int>();
            // StartCoroutine runs Count up to its first yield at once, adding 0, and each of the
            // next three frames resumes it once, giving 0, 1, 2, 3.
            GameBasic.s_corotine.StartCoroutine(Count(steps));
            Host.Frames(3);

            // initStarts must stay at 1 however many frames and tests have run.
            Assert.Equal(1, Host.Game.initStarts);
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(updates + 3, Host.Game.updates);
            Assert.Equal(new[] { 0, 1, 2, 3 }, steps);
        }

        IEnumerator Count(List<int> steps)
        {
            for (int i = 0; i < 4; i++)
            {
                steps.Add(i);
                yield return null;
            }
        }

        [Fact]
        public void WaitingEventsReachTheirHooks()
        {
            Host.Frames(1);
            int on = Host.Game.waitingOn, off = Host.Game.waitingOff;
            Facade.instance.DispatchEvent(new CEvent(Enum_Base.Qst_watting.ToString()));
            Facade.instance.DispatchEvent(new CEvent(Enum_Base.Rsp_callBacked.ToString()));
            // Two Rsp_callBacked dispatches must reach the off hook twice, while the single
            // Qst_watting reaches the on hook once.
            Facade.instance.DispatchEvent(new CEvent(Enum_Base.Rsp_callBacked.ToString()));
            Assert.Equal(on + 1, Host.Game.waitingOn);
            Assert.Equal(off + 2, Host.Game.waitingOff);
        }

        [Fact]
        public void GameSurvivesSceneLoadAndHearsTheLevel()
        {
            Host.Frames(1);
            new GameObject("J7Plain");
            Host.Game.levels.Clear();
            // The load destroys J7Plain but not TestGame, and the game is expected to hear level 1
            // for "Main", the second scene Host adds.
            SceneManager.LoadScene("Main");

            Assert.Equal(new[] { 1 }, Host.Game.levels);
            Assert.NotNull(GameObject.Find("TestGame"));
            Assert.Null(GameObject.Find("J7Plain"));
        }

        [Fact]
        public void ComponentRoutesUnityMessagesToHooks()
        {
            GameObject go = new GameObject("J7Routes");
            TestView view = go.AddComponent<TestView>();
            // One frame yields Start and then FixedUpdate, Update and LateUpdate; the later
            // Destroy yields Hide, OnDisable and OnDestroy, as the expected list spells out.
            Engine.Frame(0.01f);
            go.SendMessage("OnApplicationFocus", true);
            go.SendMessage("OnApplicationFocus", false);
            go.SendMessage("OnApplicationPause", true);
            go.SendMessage("OnApplicationPause", false);
            go.SendMessage("OnApplicationQuit", null);
            Object.Destroy(go);

            Assert.Equal(new[] { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate",
                "FocusOn", "FocusOff", "PauseOn", "PauseOff", "Quit", "Hide", "OnDisable", "OnDestroy" }, view.hooks);
        }
    }
}

/*
 * Sets up, once per test process, the state every test shares: the static constructor registers
 * the two scenes, creates the TestGame object and runs one frame so the game is awake and started.
 * Parallel test runs are turned off because all tests share this engine state, the Facade and the
 * frame loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melbeVo.Tests
{
    /// <summary>
    /// The host's part for the tests: the build's scenes ("Loading", "Main"), one running game, frames and logs.
    /// </summary>
    public static class Host
    {
        public static readonly TestGame Game;

        static Host()
        {
            Engine.AddScene("Loading", () =>
            {
                GameObject loading = new GameObject("Loading");
                loading.AddComponent<Scrollbar>();
                loading.AddComponent<TestLoading>();
            });
            Engine.AddScene("Main", () => new GameObject("MainMarker"));
            Game = new GameObject("TestGame").AddComponent<TestGame>();
            Frames(1);
        }

        public static void Frames(int count)
        {
            // Each frame advances time by 0.1 seconds.
            for (int i = 0; i < count; i++) { Engine.Frame(0.1f); }
        }

        public static List<string> Logs(Action action)
        {
            List<string> lines = new List<string>();
            // Records each log as "Type: text", the same shape Debug prints; the finally
            // unsubscribes even if the action throws, so later logs never land in this list.
            Application.LogCallback record = (text, stackTrace, type) => lines.Add(type + ": " + text);
            Application.logMessageReceived += record;
            try { action(); }
            finally { Application.logMessageReceived -= record; }
            return lines;
        }
    }
}

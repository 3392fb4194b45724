/*
 * Checks that playAudio looks up the path for a click type in the table given to SetClickAudio and
 * hands the object and that path to clickAudioCallback.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace melbeVo.Tests
{
    public class ClickAudioTests
    {
        [Fact]
        public void PlayAudioHandsThePathOfTheTypeToTheCallback()
        {
            GameObject button = new GameObject("J8Button");
            List<string> played = new List<string>();
            GameBasic.clickAudioCallback = (go, path) => played.Add(go.name + ":" + path);
            Host.Game.SetClickAudio(new Dictionary<string, string> { { "click", "Sounds/J8Click" } });

            GameBasic.playAudio(button, "click");
            Assert.Equal(new[] { "J8Button:Sounds/J8Click" }, played);

            // Once the table is cleared the callback must not fire again, so played keeps its one
            // entry and an error is logged instead.
            GameBasic.localSoundEffectPath = null;
            List<string> logs = Host.Logs(() => GameBasic.playAudio(button, "click"));
            Assert.Single(played);
            Assert.Contains("Error: can not find localSoundEffectPath!", logs);
        }
    }
}

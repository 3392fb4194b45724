/*
 * Checks that a view's visibility reaches its mediator, the game and MediatorManager. After frames
 * run, a window mediator's name lands in the game's shown list and the open-window flag is set.
 * Deactivating the view then marks it hidden, records the name in the game's hidden list and
 * clears the flag.
 */
using UnityEngine;
using Xunit;

namespace melbeVo.Tests
{
    public class ViewSyncTests
    {
        class Window : MediatorBasic
        {
            /// <summary>
            /// Sets isWindow from the argument, so the same class serves as a plain panel or as a
            /// window.
            /// </summary>
            public Window(ComponentBasic view, string NAME, bool window) : base(view, NAME) { isWindow = window; }
            protected override void OnCreate() { }
            protected override void OnDispose() { }
        }

        [Fact]
        public void ShownAndHiddenViewReachesGameWithMediatorName()
        {
            Host.Frames(1);
            Window panel = new Window(new GameObject("J6Panel").AddComponent<TestView>(), "J6PanelMdr", false);
            TestView view = new GameObject("J6Window").AddComponent<TestView>();
            Window window = new Window(view, "J6WindowMdr", true);
            Host.Frames(2);

            Assert.Contains("Show", view.hooks);
            Assert.True(window.is_Show && panel.is_Show);
            Assert.Contains("J6WindowMdr", Host.Game.shown);
            Assert.True(MediatorManager.hasWindowAreadyOpen);

            // No frames run after this, so hiding must propagate straight from the view's
            // deactivation.
            view.gameObject.SetActive(false);
            Assert.False(window.is_Show);
            Assert.Contains("J6WindowMdr", Host.Game.hidden);
            Assert.False(MediatorManager.hasWindowAreadyOpen);
        }
    }
}

/*
 * Appends a fixed label to hooks for each overridden callback, in call order, so a test can assert
 * both that a hook arrived and where it fell. Focus and pause each map to separate On and Off
 * labels.
 */
using System.Collections.Generic;

namespace melbeVo.Tests
{
    /// <summary>
    /// A view recording each hook that ComponentBasic routes to it.
    /// </summary>
    public class TestView : ViewBasic
    {
        /// <summary>
        /// Never cleared here, so a test sees every hook delivered since the component was added.
        /// </summary>
        public List<string> hooks = new List<string>();

        protected override void GameAwake() { hooks.Add("Awake"); }
        protected override void GameStart() { hooks.Add("Start"); }
        protected override void GameUpdate() { hooks.Add("Update"); }
        protected override void GameFixedUpdate() { hooks.Add("FixedUpdate"); }
        protected override void GameLateUpdate() { hooks.Add("LateUpdate"); }
        protected override void GameOnEnable() { hooks.Add("OnEnable"); }
        protected override void GameOnDisable() { hooks.Add("OnDisable"); }
        protected override void GameOnDestroy() { hooks.Add("OnDestroy"); }
        protected override void GameOnApplicationFocusOn() { hooks.Add("FocusOn"); }
        protected override void GameOnApplicationFocusOff() { hooks.Add("FocusOff"); }
        protected override void GameOnApplicationPauseOn() { hooks.Add("PauseOn"); }
        protected override void GameOnApplicationPauseOff() { hooks.Add("PauseOff"); }
        protected override void GameOnApplicationQuit() { hooks.Add("Quit"); }
        /// <summary>
        /// Show and Hide are recorded too, which lets ViewSyncTests confirm that the view was asked
        /// to show.
        /// </summary>
        public override void Show() { hooks.Add("Show"); }
        public override void Hide() { hooks.Add("Hide"); }
    }
}

/*
 * Stands in for the game's main component by counting init, update and waiting calls and by
 * listing the mediator names shown and hidden and the level ids loaded. Tests check these to see
 * what GameBasic passed on.
 */
using System.Collections.Generic;

namespace melbeVo.Tests
{
    /// <summary>
    /// The game's main component, recording what reaches it.
    /// </summary>
    public class TestGame : GameBasic
    {
        public int initStarts, updates, waitingOn, waitingOff;
        public List<string> shown = new List<string>(), hidden = new List<string>();
        public List<int> levels = new List<int>();

        /// <summary>
        /// Exposes the protected setClickAudio so tests can call it directly.
        /// </summary>
        public void SetClickAudio(Dictionary<string, string> paths) { setClickAudio(paths); }

        protected override void InitStart() { initStarts++; }
        protected override void OnUpdate() { updates++; }
        protected override void OnShow(string mdrName) { shown.Add(mdrName); }
        protected override void OnHidden(string mdrName) { hidden.Add(mdrName); }
        protected override void GameLevelWasLoaded(int levelID) { levels.Add(levelID); }
        protected override void waittingON() { waitingOn++; }
        protected override void waittingOFF() { waitingOff++; }
        protected override void NetWorkInitialized_callback() { }
        /// <summary>
        /// Child handling returns null and Show and Hide do nothing; only the recorded calls are
        /// checked.
        /// </summary>
        public override IComponentBasic SetChild(IComponentBasic view) { return null; }
        public override IComponentBasic DropAllChildren(IComponentBasic view) { return null; }
        public override void Show() { }
        public override void Hide() { }
    }
}

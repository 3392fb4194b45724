using UnityEngine.UI;

namespace melbeVo.Tests
{
    /// <summary>
    /// The Loading scene's component; its progress bar is the Scrollbar beside it.
    /// </summary>
    public class TestLoading : LoadingScene
    {
        public static Scrollbar lastScroll;

        /// <summary>
        /// Kept both as the progress bar and statically, so a test can read its final size.
        /// </summary>
        protected override void GameAwake() { scroll = lastScroll = gameObject.GetComponent<Scrollbar>(); }
        public override void GameOnLevelWasLoaded() { }
    }
}

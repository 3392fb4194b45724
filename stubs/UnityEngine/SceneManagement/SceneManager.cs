// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        /// <summary>
        /// Loads the named scene of the build at once.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(Engine.SceneIndex(sceneName));
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return new AsyncOperation(sceneBuildIndex);
        }
    }
}

/*
 * Eager singleton that starts a scene change by recording the target in loadInfo and then
 * synchronously loading the intermediate scene named by loadingSceneName. LoadingScene later reads
 * loadInfo to load the real target and runs the stored callback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace melbeVo
{
    public class SceneLoadMgr
    {
        public delegate void LoadScene_CallBack();
        public LoadScene_CallBack loadsceneCallback;
        public string loadingSceneName;

        public static SceneLoadMgr instance = new SceneLoadMgr();

        public SceneLoadInfo loadInfo;

        private SceneLoadMgr()
        {
            this.loadingSceneName = "Loading";
        }

        public void GotoScene(byte sceneID, LoadScene_CallBack callback)
        {
            // A byte id ranges from 0 to 255, so it can never equal -1, which marks a load by
            // name; the name is cleared.
            loadInfo.scene_id = sceneID;
            loadInfo.scene_name = "";

            SceneManager.LoadScene(this.loadingSceneName);
            // LoadScene finishes on the next frame, so the callback is stored before LoadingScene
            // can read it. A second GotoScene call before then replaces the callback.
            this.loadsceneCallback = callback;
        }

        public void GotoScene(string sceneName, LoadScene_CallBack callback)
        {
            loadInfo.scene_id = -1;
            loadInfo.scene_name = sceneName;

            SceneManager.LoadScene(this.loadingSceneName);
            this.loadsceneCallback = callback;
        }
    }
}

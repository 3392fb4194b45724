/*
 * Abstract loading-screen component. On Start it reads the target scene from SceneLoadMgr and
 * loads it asynchronously with activation held back. It moves a displayed percentage up one step
 * per frame toward the real progress, reporting each step to an optional scrollbar and, while
 * enabled, as a Loading event with a cycling dots text. When the display reaches 100, the scene is
 * allowed to activate and the one-shot load callback is run and cleared. After a level finishes
 * loading, it calls the subclass hook and, one second later, CommandManager.RemoveForRecovery.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using melbeVo;
using melbeVo.Events;

namespace melbeVo
{
	public abstract class LoadingScene : ComponentBasic
	{
		public static string CurWasLoadedLevelName = "";
		protected AsyncOperation async;
		protected int progress;
		protected int displayProgress;
		protected Scrollbar scroll;

		static int iPrintIndex = 0;
		static string[] PrintString = { "...", ".....", "......." };

		public static bool showDataInitialized = true;
		public static bool isloadingScene = false;

		protected override void GameAwake()
		{

		}

		protected override void GameStart()
		{
			StartCoroutine(loadingScene());
		}

		protected override void GameUpdate()
		{

		}

		IEnumerator loadingScene()
		{
			yield return new WaitForEndOfFrame();

			int sceneId = SceneLoadMgr.instance.loadInfo.scene_id;
	        string sceneName = SceneLoadMgr.instance.loadInfo.scene_name;
			// A scene_id of -1 marks a load by name, as set by SceneLoadMgr.GotoScene(string); any
			// other id loads by build index.
			if (sceneId != -1)
			{
				async = SceneManager.LoadSceneAsync(sceneId);
			}
			else
			{
				async = Application.LoadLevelAsync(sceneName);
			}

			// With activation held back, async.progress stops at 0.9, which is why the loop below
			// ends at 0.9 rather than 1.
			async.allowSceneActivation = false;
			if (scroll != null) { scroll.size = 0; }

			while (async.progress < 0.9f)
			{
				progress = (int)(async.progress * 100);
				// displayProgress rises by one each frame; for example, real progress of 0.45
				// gives a target of 45, reached over 45 frames, so the bar lags behind but never
				// jumps.
				while (displayProgress < progress)
				{
					displayProgress++;
	                this.setCallBack(displayProgress);
					yield return new WaitForEndOfFrame();
				}
				yield return null;
			}

			// After the load reaches 0.9, the remaining steps up to 100 are animated before
			// activation is allowed.
			progress = 100;
			while (displayProgress < progress)
			{
				displayProgress++;
	            this.setCallBack(displayProgress);
				yield return new WaitForEndOfFrame();
			}

			async.allowSceneActivation = true;

			if (Facade.isDebug) { DebugTool.LogPurple(string.Format("加载完成：{0}", sceneName)); }

			// Runs in the same frame that activation is allowed and is then cleared, so it fires
			// once for each GotoScene call.
			if (SceneLoadMgr.instance.loadsceneCallback != null)
			{
				SceneLoadMgr.instance.loadsceneCallback();

				SceneLoadMgr.instance.loadsceneCallback = null;
			}
		}

		void setCallBack(int percent)
		{
			float size = percent * 0.01f;
			if (scroll != null) { scroll.size = size; }
			// The static index wraps over the three dot strings, so successive calls cycle through
			// "...", "....." and ".......".
			iPrintIndex = iPrintIndex % PrintString.Length;
			string text = "努力加载中" + PrintString[iPrintIndex];
			iPrintIndex++;
			// Dispatched only while isloadingScene is true; GameOnEnable sets it and GameOnDisable
			// clears it.
			if(isloadingScene) facade.DispatchEvent(new CEvent(SceneLoadEvent.Loading.ToString(), text, size));
		}

		public override IComponentBasic SetChild(IComponentBasic view)
		{
			return null;
		}

		public override IComponentBasic DropAllChildren(IComponentBasic view)
		{
			return null;
		}

		protected override void GameFixedUpdate()
		{
		}

		protected override void GameLateUpdate()
		{
		}

		protected override void GameOnApplicationFocusOn()
		{
		}

		protected override void GameOnApplicationFocusOff()
		{
		}

		protected override void GameOnApplicationPauseOn()
		{
		}

		protected override void GameOnApplicationPauseOff()
		{
		}

		protected override void GameOnApplicationQuit()
		{
		}

		protected override void GameOnDisable()
		{
			isloadingScene = false;
		}

		protected override void GameOnDestroy()
		{
		}

		protected override void GameOnEnable()
		{
			isloadingScene = true;
			showDataInitialized = false;
		}

		public override void Show()
		{
		}

		public override void Hide()
		{
		}

		public override void Destroy()
		{
		}

		void OnLevelWasLoaded(int levelID)
		{
			this.GameOnLevelWasLoaded();
			// RemoveForRecovery is delayed by one second after the level load.
			StartCoroutine(waitCleanRecoveryCommand());
		}

		IEnumerator waitCleanRecoveryCommand()
		{
			yield return new WaitForSeconds(1);

			CommandManager.RemoveForRecovery();
		}

		public abstract void GameOnLevelWasLoaded();
	}
}

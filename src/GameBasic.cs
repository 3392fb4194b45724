/*
 * Abstract game root that survives scene loads and connects global facade events to abstract hooks
 * that subclasses implement. GameAwake registers handlers for scene-alive, socket-closed, show and
 * hide commands, and the request-waiting and response events, and it adds an SCoroutine component
 * that is exposed statically. GameStart runs initConfig, then caches the framework manager
 * singletons, then calls InitStart, so InitStart can use both netconfig and the managers. Every
 * Update ticks FrameAction before the subclass OnUpdate. A static map of click-sound paths feeds
 * playAudio.
 */
using System.Collections.Generic;
using melbeVo;
using melbeVo.Enums;
using UnityEngine;

namespace melbeVo
{
    public abstract class GameBasic : ComponentBasic
    {
        /// <summary>
        /// Called by playAudio with the clicked object and the resolved sound path; while it is
        /// null, playAudio does nothing.
        /// </summary>
        public static ClickAudioDelegate clickAudioCallback;
        public static Dictionary<string, string> localSoundEffectPath; //本地音效路径
        protected NetworkConfig netconfig;

        protected CommandManager Cmdmgr;
        protected MediatorManager Mdrmgr;
        protected ProxyManager Proxymgr;

        public static SCoroutine s_corotine;

        protected CallFn<bool> callWaittingOnState;
        protected CallFn<bool> callWaittingOffState;

        /// <summary>
        /// Writes a static field, so the last call from any instance wins.
        /// </summary>
        protected void setClickAudio(Dictionary<string, string> localAudioPath)
        {
            localSoundEffectPath = localAudioPath;
        }

        /// <summary>
        /// The lookup happens only when a callback is set, and soundType must then be a key of the
        /// map or the Dictionary indexer throws. When no map is set, only an error is logged.
        /// </summary>
        public static void playAudio(GameObject go, string soundType)
        {
            if (GameBasic.localSoundEffectPath != null)
            {
                if (clickAudioCallback != null)
                    clickAudioCallback(go, localSoundEffectPath[soundType]);
            }
            else
            {
                DebugTool.LogError("can not find localSoundEffectPath!");
            }
        }

        protected abstract void OnShow(string mdrName);
        protected abstract void OnHidden(string mdrName);
        protected abstract void NetWorkInitialized_callback();
        protected abstract void GameLevelWasLoaded(int levelID);
        protected abstract void InitStart();
        protected abstract void OnUpdate();

        protected abstract void waittingON();
        protected abstract void waittingOFF();
        #region GameBasics

        protected override void GameAwake()
        {
            // Keeps this object alive across scene loads, so the handlers registered below and the
            // SCoroutine component persist.
            DontDestroyOnLoad(gameObject);

            //添加Event
            this.facade.AddEvent(Enum_Base.Alive.ToString(), (object[] o) => { OnSceneAlived(); return true; });
            this.facade.AddEvent(Enum_Base.SocketClosed.ToString(), (object[] o) => { this.OnSocketClose(); return true; });
            // The show and hide handlers read o[0]; "as string" turns a payload that is not a
            // string into null, but an empty argument array would throw.
            this.facade.AddEvent(Enum_Base.OnShow_CMD.ToString(), (object[] o) => { this.OnShow(o[0] as string); return true; });
            this.facade.AddEvent(Enum_Base.OnHidden_CMD.ToString(), (object[] o) => { this.OnHidden(o[0] as string); return true; });
            // Qst_watting turns the waiting state on and Rsp_callBacked turns it off, pairing a
            // request being sent with its response arriving.
            this.facade.AddEvent(Enum_Base.Qst_watting.ToString(), (object[] o) => { this.waittingON(); return true; });
            this.facade.AddEvent(Enum_Base.Rsp_callBacked.ToString(), (object[] o) => { this.waittingOFF(); return true; });

            // Static, so each GameBasic that wakes replaces the previous reference.
            s_corotine = gameObject.AddComponent<SCoroutine>();
        }

        protected virtual void OnSocketClose()
        {
            DebugTool.LogError("OnSocketClose");
        }

        protected virtual void OnSceneAlived()
        {
        }

        //连接成功
        protected virtual void GameConnectSuccess()
        {
            // Forwards a successful connection to NetWorkInitialized_callback; an override must
            // call the base method to keep that hook running.
            this.NetWorkInitialized_callback();
        }

        protected override void GameFixedUpdate()
        {
            OnGameFixedUpdate();
        }

        private void OnGameFixedUpdate()
        {
        }

        protected override void GameLateUpdate()
        {
            OnGameLateUpdate();
        }

        private void OnGameLateUpdate()
        {
        }

        protected override void GameOnApplicationFocusOff()
        {
        }

        protected override void GameOnApplicationFocusOn()
        {
        }

        protected override void GameOnApplicationPauseOff()
        {
        }

        protected override void GameOnApplicationPauseOn()
        {
        }

        protected override void GameOnApplicationQuit()
        {
        }

        protected override void GameOnDestroy()
        {
        }

        protected override void GameOnDisable()
        {
        }

        protected override void GameOnEnable()
        {
        }

        protected override void GameStart()
        {
            //初始化GameBasies
            this.initConfig();
            // initConfig has just run, so netconfig is already set; the managers are cached here,
            // and InitStart comes last so it can rely on both.
            this.initGameComponet();
            this.InitStart();
        }

        protected virtual void initConfig()
        {
            // Caps rendering at 30 fps and resets the global time scale to normal speed.
            Application.targetFrameRate = 30;
            Time.timeScale = 1;
            this.netconfig = NetworkConfig.GetInstance();
        }

        void OnLevelWasLoaded(int levelID)
        {
            this.GameLevelWasLoaded(levelID);
        }

        protected virtual void InitConnect()
        {
        }

        private void initGameComponet()
        {
            // Re-reads Facade.instance, which Awake already stored in facade.
            this.facade = Facade.instance;
            this.Cmdmgr = CommandManager.instance;
            this.Mdrmgr = MediatorManager.instance;
            this.Proxymgr = ProxyManager.instance;
        }
        protected override void GameUpdate()
        {
            OnGameUpdate();
        }

        private void OnGameUpdate()
        {
            // FrameAction is ticked every frame before the subclass OnUpdate.
            FrameAction.Update();

            OnUpdate();
        }

        /// <summary>
        /// Does nothing here, so calling Destroy on a GameBasic leaves its persistent object in
        /// place.
        /// </summary>
        public override void Destroy()
        {
        }
        #endregion
    }
}

/*
 * Abstract MonoBehaviour base that forwards each Unity lifecycle message to a matching protected
 * abstract Game* hook, so subclasses implement the hooks and never declare Unity messages
 * themselves. Awake caches the shared Facade before GameAwake runs, so the facade can be used from
 * GameAwake onward. Enabling and disabling also drive Show and Hide and broadcast SyncShow and
 * SyncHide events through the facade, with the show side delayed through TimerMgr. Start runs
 * GameStart and then re-resolves shaders on tagged objects. A coroutine region wraps starting and
 * stopping routines on this component.
 */
using melbeVo;
using System.Collections;
using UnityEngine;

namespace melbeVo
{
    public abstract class ComponentBasic : MonoBehaviour, IComponentBasic
    {
        protected abstract void GameAwake();
        protected abstract void GameFixedUpdate();
        protected abstract void GameLateUpdate();
        protected abstract void GameOnApplicationFocusOn();
        protected abstract void GameOnApplicationFocusOff();
        protected abstract void GameOnApplicationPauseOn();
        protected abstract void GameOnApplicationPauseOff();
        protected abstract void GameOnApplicationQuit();
        protected abstract void GameOnDestroy();
        protected abstract void GameOnDisable();
        protected abstract void GameOnEnable();
        protected abstract void GameStart();
        protected abstract void GameUpdate();

        /// <summary>
        /// Explicit interface implementations expose this component's GameObject and Transform
        /// through IComponentBasic without adding public members.
        /// </summary>
        GameObject IComponentBasic.gameObject { get { return this.gameObject; } }
        Transform IComponentBasic.transform { get { return base.transform; } }

        /// <summary>
        /// Assigned in Awake from Facade.instance, so it is still null in constructors and field
        /// initialisers.
        /// </summary>
        protected IFacade facade;
        public abstract IComponentBasic SetChild(IComponentBasic view);
        public abstract IComponentBasic DropAllChildren(IComponentBasic view);
        public abstract void Show();
        public abstract void Hide();
        public abstract void Destroy();

        void Awake()
        {
            // Set before GameAwake so subclass hooks can add or dispatch facade events right away.
            this.facade = Facade.instance;

            this.GameAwake();
        }

        void OnApplicationFocus(bool focus)
        {
            if (focus) { this.GameOnApplicationFocusOn(); }
            else { this.GameOnApplicationFocusOff(); }
        }

        void OnApplicationPause(bool pause)
        {
            if (pause) { this.GameOnApplicationPauseOn(); }
            else { this.GameOnApplicationPauseOff(); }
        }

        void OnApplicationQuit()
        {
            this.GameOnApplicationQuit();
        }

        void OnDestroy()
        {
            this.GameOnDestroy();
        }

        void OnDisable()
        {
            // Hide is called before SyncHide is dispatched, and both happen before the subclass
            // GameOnDisable hook.
            this.Hide();
            this.facade.DispatchEvent(new CEvent(SyncShowEvent.SyncHide.ToString(), this));
            this.GameOnDisable();
        }

        void OnEnable()
        {
            // Show and SyncShow are delayed 0.1 seconds through TimerMgr; the key gets a random
            // float suffix, e.g. "OnEnableShow0.4271", so each enable registers under a different
            // name.
            TimerMgr.Register("OnEnableShow" + UnityEngine.Random.Range(0f, 1f), 0.1f, () =>
            {
                this.Show();
                this.facade.DispatchEvent(new CEvent(SyncShowEvent.SyncShow.ToString(), this));
            });
            // Runs at once, so GameOnEnable always comes before the delayed Show.
            this.GameOnEnable();
        }

        void Start()
        {
            this.GameStart();

            // The shader pass runs after GameStart, so objects created or tagged in GameStart are
            // included.
            this.forceIdentifyShader();
        }

        /// <summary>
        /// Re-resolves shaders on objects tagged Beauty, Beauty_Ripple and Fashion. Each tag has
        /// its own try block, so a failure on one tag, such as an undefined tag making
        /// FindGameObjectsWithTag throw, is only logged and the remaining tags are still processed.
        /// Subclasses may override this to change the pass.
        /// </summary>
        protected virtual void forceIdentifyShader()
        {
            try
            {
                melbeVo.Utils.ShaderTools.ForceShaderSpecifyByTag("Beauty");
            }
            catch (System.Exception e)
            {
                DebugTool.LogError(e.Message + "forceShaderSpecifyByTag_Beauty");
            }

            try
            {
                melbeVo.Utils.ShaderTools.ForceShaderSpecifyByTag("Beauty_Ripple");
            }
            catch (System.Exception e)
            {
                DebugTool.LogError(e.Message + "forceShaderSpecifyByTag_Beauty");
            }

            try
            {
                melbeVo.Utils.ShaderTools.ForceShaderSpecifyByTag("Fashion");
            }
            catch (System.Exception e)
            {
                DebugTool.LogError(e.Message + "forceShaderSpecifyByTag_Beauty");
            }
        }
        void Update()
        {
            this.GameUpdate();
        }

        void FixedUpdate()
        {
            this.GameFixedUpdate();
        }

        void LateUpdate()
        {
            this.GameLateUpdate();
        }

        #region 协程

        public virtual Coroutine Begin(IEnumerator routine)
        {
            return StartCoroutine(routine);
        }

        /// <summary>
        /// 单线程开始
        /// </summary>
        public virtual Coroutine StartSingle(IEnumerator routine)
        {
            // Stops every coroutine on this MonoBehaviour, including those started through Begin,
            // so the new routine is the only one left running here.
            StopAllCoroutines();

            return StartCoroutine(routine);
        }

        public virtual void Stop(IEnumerator routine)
        {
            // Only stops a routine when given the same enumerator instance that was started;
            // calling the iterator method again creates a new enumerator that does not match.
            StopCoroutine(routine);
        }

        public virtual void StopAll()
        {
            StopAllCoroutines();
        }

        #endregion
    }
}

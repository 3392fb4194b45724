/*
 * Base for view mediators, each tying one ComponentBasic to show and hide notifications. Unless
 * its name is already registered, the constructor keeps the view, subscribes OnSyncShow and
 * OnSyncHide through the facade and registers itself, which calls Create and so OnCreate. Every
 * mediator hears every SyncShow and SyncHide event but acts only when the first parameter equals
 * its own view. It then updates is_Show, broadcasts OnShow_CMD or OnHidden_CMD with its name and
 * calls Show or Hide. Dispose undoes the subscriptions, destroys the view and runs OnDispose.
 */
using UnityEngine;
using System;

namespace melbeVo
{
    /// <summary>
    /// 视图中介基类
    /// 游戏场景里业务逻辑处理（交互）
    /// 
    /// 说明：增加IData接口是为了对当前类临时命名，因为视图层的结构和逻辑层的结构是一样的，这样的话就可以使用GetType和worker来控制顺序执行了的东西了。
    /// </summary>
    public abstract class MediatorBasic : IMediator, ILogic, IData
    {
        protected IFacade facade;

        /// <summary>
        /// 记录 视图层（Core调用display里边的OnShow/OnHidden后，会再次触发Mediator里的Show/Hide事件）
        /// </summary>
        public ComponentBasic view;

        /// <summary>
        /// 是否窗口
        /// </summary>
        protected bool isWindow = false;

        /// <summary>
        /// 是否显示状态
        /// </summary>
        private bool _ISshow = false;

        /// <summary>
        /// 数据中心（用于本类内部名称的临时存储）
        /// </summary>
        protected string _NAME;                                                 // Mediator名称
        /// <summary>
        /// 是否常驻
        /// </summary>
        private bool _KEEP = false;                                             // 是否常驻

        /// <summary>
        /// 是否为窗口界面
        /// </summary>
        public bool is_Window
        {
            get { return isWindow; }
        }

        /// <summary>
        /// 是否为显示状态
        /// </summary>
        public bool is_Show
        {
            get { return _ISshow; }
        }

        public MediatorBasic(ComponentBasic view, string NAME)
        {
            mediatorName = NAME;
            // OnCreate is reached from this base constructor through RegisterMediator and Create.
            // It therefore runs before the derived constructor body and must not depend on fields
            // that body sets.
            __MediatorBasic(view);
        }

        /// <summary>
        /// 重载构造函数
        /// 构造函数初始化视图
        /// </summary>
        /// <param name="view">业务人员 展示出来的东西</param>
        private void __MediatorBasic(ComponentBasic view)
        {
            facade = Facade.instance;
            if (MediatorManager.instance.HasMediator(mediatorName))                     // 命名是否重复
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogWarning("视图重复：" + mediatorName);
                }
                // On a duplicate name this early return leaves view null and skips subscription
                // and registration. This object then never reacts to show or hide events, and
                // OnCreate is not called.
                return;
            }

            this.view = view;

            //视图要观察对应的通知需要注册的策略
            facade.AddEvent(SyncShowEvent.SyncShow.ToString(), OnSyncShow);  // 绑定游戏界面的显示事件
            facade.AddEvent(SyncShowEvent.SyncHide.ToString(), OnSyncHide); // 绑定游戏界面的隐藏事件

            MediatorManager.instance.RegisterMediator(this, mediatorName);

            if (Facade.isDebug)
            {
                DebugTool.LogBlue("视图中介：" + this + "启动" + view);
            }
        }

        private bool OnSyncHide(object[] o)
        {
            if (this.view != null)
            {
                // The first event parameter must be present and is compared with Equals against
                // this view, so an event raised with an empty array throws here.
                if (o[0].Equals(this.view))
                {
                    if (Facade.isDebug)
                    {
                        DebugTool.LogCyan("同步视图隐藏" + this.view);
                    }
                    _ISshow = false;

                    //界面隐藏的时候发送通知
                    facade.DispatchEvent(new CEvent(
                                Enums.Enum_Base.OnHidden_CMD.ToString(),
                                new object[] { mediatorName }));

                    // The notification goes out before Hide runs, so OnHidden_CMD listeners see
                    // is_Show already false but Hide's work not yet done. The inner array becomes
                    // the params array itself, so handlers receive one element, the mediator name.
                    Hide();
                }
            }
            // Always returns true, whether or not the view matched, so the dispatcher never logs
            // this handler as failed.
            return true;
        }

        private bool OnSyncShow(object[] o)
        {
            if (this.view != null) //为空防止其他窗口丢失发送存储的事件
            {
                if (o[0].Equals(this.view))                                         //判断是否是该视图层发送
                {
                    if (Facade.isDebug)
                    {
                        DebugTool.LogCyan("同步视图显示" + this.view);
                    }
                    _ISshow = true;

                    //界面显示的时候发送通知
                    facade.DispatchEvent(new CEvent(
                                Enums.Enum_Base.OnShow_CMD.ToString(),
                                new object[] { mediatorName }));

                    Show();
                }
            }
            return true;
        }

        #region 视图在同步模块下的同步显示与隐藏回调
        /// <summary>
        /// 显示ui时执行操作
        /// </summary>
        public virtual void Show()
        {
            return;
        }

        /// <summary>
        /// 隐藏ui时执行操作
        /// </summary>
        public virtual void Hide()
        {
            return;
        }
        #endregion

        #region IData暂时接口实现
        /// <summary>
        /// 执行新的事件
        /// </summary>
        /// <param name="proxy"></param>
        public virtual void execute(IProxy proxy)
        {
        }

        /// <summary>
        /// 是否常驻
        /// </summary>
        public bool keep
        {
            get { return _KEEP; }
            set { _KEEP = value; }
        }

        /// <summary>
        /// 创建
        /// </summary>
        public void Create()
        {
            if (Facade.isDebug)
            {
                DebugTool.LogPink(string.Format("创建 视图{0}", mediatorName));
            }
            OnCreate();
        }

        protected abstract void OnCreate();

        /// <summary>
        /// 移除视图自己
        /// </summary>
        public void Dispose()
        {
            //删掉当前对象的监听
            facade.RemoveEvent(SyncShowEvent.SyncShow.ToString(), OnSyncShow);
            // Unsubscribing uses the same method groups as the subscription. Delegates for the
            // same method and target compare equal, so the earlier entries are found.
            facade.RemoveEvent(SyncShowEvent.SyncHide.ToString(), OnSyncHide);

            if (this.view != null)
            {
                this.view.Destroy();
            }

            //当前实例资源释放
            OnDispose();
        }

        protected abstract void OnDispose();

        /// <summary>
        /// 接口的Name
        /// </summary>
        public virtual string mediatorName
        {
            get { return _NAME; }
            set { _NAME = value; }
        }
        #endregion
    }
}

/*
 * Abstract data proxy that registers itself with ProxyManager under its name while it is being
 * constructed. Registration therefore happens before any derived constructor body runs. Create and
 * Dispose log in debug mode and forward to OnCreate and OnDispose. The proxy also carries an IData
 * payload and a merge callback for the ILogic and IData interfaces.
 */
using melbeVo;

namespace melbeVo
{
    /// 代理
    public abstract class ProxyBasic : IProxy, ILogic, IData
    {
        protected IFacade facade;
    	protected string _NAME;
    	private bool _keep;

    	#region 实现接口

    	public virtual string proxyName
        {
    		get{ return _NAME; }
    		set{ _NAME = value; }
        }

    	public bool keep
        {
    		get{ return _keep; }
    		set{ _keep = value; }
    	}

    	#endregion

        /// 构造
        public ProxyBasic(string NAME)
        {
            // The name must be set before registration, because RegisterProxy receives proxyName.
            // Since proxyName is virtual, a derived override runs here before the derived
            // constructor body.
            this.proxyName = NAME;

            this.initProxyBasic();
        }

        private void initProxyBasic()
        {
            this.facade = Facade.instance;

            ProxyManager.instance.RegisterProxy(this, proxyName);
        }

        /// 创建
        public void Create()
        {
            // Create and Dispose only log and forward; calling them and their order are left to
            // the caller.
            if (Facade.isDebug) { DebugTool.LogYellow(string.Format("pxyNAME:[{0}]\t创建", proxyName)); }

            this.OnCreate();
        }
        public abstract void OnCreate();

        /// 销毁
        public void Dispose()
        {
            if (Facade.isDebug) { DebugTool.LogYellow(string.Format("pxyNAME:[{0}]\t销毁", proxyName)); }

            this.OnDispose();
        }
        public abstract void OnDispose();

    	#region 实现 ILogic, IData

    	IData _data;
    	CallsFn<IData> _mergeData;

    	public virtual IData data
    	{
    		get{ return _data; }
    		set{ _data = value; }
    	}

    	public virtual CallsFn<IData> mergeData
    	{
    		get{ return _mergeData; }
    		set{ _mergeData = value; }
    	}

    	#endregion
    }
}

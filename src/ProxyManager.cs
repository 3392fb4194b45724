/*
 * Keeps one proxy per name in a static table. RegisterProxy creates new entries. On a repeat name
 * with a different instance, it disposes the old proxy and creates the new one before replacing
 * it; re-registering the same instance changes nothing. RemoveProxy disposes and drops only
 * proxies without keep.
 */
using System.Collections.Generic;

namespace melbeVo
{
    /// <summary>
    /// Proxy管理器，用于 数据数据交互
    /// 临时存储：获取Http协议返回的Proxy
    /// 注册数据后，是属于该单例的生命周期
    /// </summary>
    public class ProxyManager : IProxyManager
    {
        private static Dictionary<string, IProxy> m_proxyTable = new Dictionary<string, IProxy>();
        public static ProxyManager instance = new ProxyManager();
        private ProxyManager()
        { }

        /// <summary>
        /// 注册，以字母key索引
        /// </summary>
        /// <param name="NAME">key</param>
        /// <param name="proxy">value</param>
        public IProxy RegisterProxy(IProxy proxy, string NAME)
        {
            if (HasProxy(NAME).Equals(false))
            {
                // Create runs before the entry is added. The key is read from proxy.proxyName
                // while the result is fetched by NAME, so the two need to match.
                proxy.Create();
                m_proxyTable.Add(proxy.proxyName, proxy);
            }
            else
            {
                // This is a reference comparison, so passing the already-registered object skips
                // Dispose and Create.
                if (GetProxy(NAME) != proxy)
                {
                    GetProxy(NAME).Dispose();
                    proxy.Create();
                }
                m_proxyTable[proxy.proxyName] = proxy;
                if (Facade.isDebug)
                {
                    DebugTool.LogCyan("创建[单例]数据" + NAME);
                }
            }
            return m_proxyTable[NAME];
        }

        /// <summary>
        /// 获取
        /// </summary>
        public IProxy GetProxy(string NAME)
        {
            // Returns null with an error log on an unknown name.
            if (HasProxy(NAME) == false)
            {
                DebugTool.LogError(NAME + "没有映射过数据权限");
                return null;
            }
            return m_proxyTable[NAME];
        }

        /// <summary>
        /// 移除
        /// </summary>
        public void RemoveProxy(string NAME)
        {
            if (HasProxy(NAME).Equals(true))
            {
                // Proxies with keep set survive removal, including the removal called from
                // CommandBasic.Dispose.
                if (!GetProxy(NAME).keep)
                {
                    GetProxy(NAME).Dispose();
                    m_proxyTable.Remove(NAME);
                }
                else
                {
                    if (Facade.isDebug)
                    {
                        DebugTool.LogYellow(string.Format("保持 数据{0}", NAME));
                    }
                }
            }
        }

        /// <summary>
        /// 是否已有此数据
        /// </summary>
        public bool HasProxy(string NAME)
        {
            return m_proxyTable.ContainsKey(NAME);
        }
    }
}

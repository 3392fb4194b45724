/*
 * Holds mediators in a static table keyed by name. A first registration runs the mediator's Create
 * before storing it. A repeat registration overwrites the entry without calling Create or
 * disposing the previous object. Removal disposes and drops only mediators without keep, and
 * hasWindowAreadyOpen scans the table for a shown window.
 */
using System.Collections.Generic;
/// <summary>
/// 视图管理器
/// </summary>
namespace melbeVo
{
    /// <summary>
    /// 视图管理器(Mediator)
    /// </summary>
    public class MediatorManager : IMediatorManager
    {
        private static Dictionary<string, IMediator> m_mediatorTable = new Dictionary<string, IMediator>();
        public static MediatorManager instance = new MediatorManager();
        private MediatorManager()
        { }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="mediator"></param>
        /// <returns></returns>
        public IMediator RegisterMediator(IMediator mediator, string NAME)
        {
            if (HasMediator(NAME).Equals(false))
            {
                mediator.Create();
                // Stored under mediator.mediatorName but returned by NAME below, so the two are
                // expected to match.
                m_mediatorTable.Add(mediator.mediatorName, mediator);
            }
            else
            {
                // The replaced mediator stays subscribed to SyncShow and SyncHide, since nothing
                // here disposes it.
                m_mediatorTable[mediator.mediatorName] = mediator;
                if (Facade.isDebug)
                {
                    DebugTool.LogCyan("创建[单例]视图" + NAME);
                }
            }
            return m_mediatorTable[NAME];
        }

        public IMediator GetMediator(string NAME)
        {
            if (HasMediator(NAME).Equals(false))
            {
                // A missing name logs an error and returns null, so callers such as RemoveMediator
                // check HasMediator first.
                DebugTool.LogError(NAME + "没有映射过数据权限");
                return null;
            }
            return m_mediatorTable[NAME];
        }

        public void RemoveMediator(string NAME)
        {
            if (HasMediator(NAME).Equals(true))
            {
                // A mediator with keep set is neither disposed nor removed, and its name stays
                // registered.
                if (!GetMediator(NAME).keep)
                {
                    GetMediator(NAME).Dispose();
                    m_mediatorTable.Remove(NAME);
                }
                else
                {
                    if (Facade.isDebug)
                    {
                        DebugTool.LogPink(string.Format("保持 视图{0}", NAME));
                    }
                }
            }
        }

        public bool HasMediator(string NAME)
        {
            //查找存在的key
            return m_mediatorTable.ContainsKey(NAME);
        }


        /// <summary>
        /// 是否已有Window界面打开
        /// 注意、搜索过程比较慢
        /// </summary>
        public static bool hasWindowAreadyOpen
        {
            get
            {
                // Walks all mediators and stops at the first that is both a window and shown. If
                // none is, the result is false.
                foreach (KeyValuePair<string, IMediator> item in m_mediatorTable)
                {
                    IMediator m = item.Value;
                    if (m.is_Window)
                    {
                        if (m.is_Show)
                        {
                            if (Facade.isDebug)
                            {
                                DebugTool.Log("已打开界面：" + m.mediatorName);
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
        }
    }
}

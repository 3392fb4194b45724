/*
 * Abstract scene view over ViewBasic. Subclasses must supply GameAwake and GameOnDestroy, while
 * GameStart and GameUpdate are overridden as empty methods that can be overridden again.
 */
using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 场景处理的基类
    /// 场景处理（场景命令对应的界面）
    /// </summary>
    public abstract class SceneBasic : ViewBasic
    {
        protected override abstract void GameAwake();

        /// <summary>
        /// 场景销毁
        /// </summary>
        protected override abstract void GameOnDestroy();

        protected override void GameStart()
        {
        }
        protected override void GameUpdate()
        {
        }
    }
}

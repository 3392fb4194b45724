/*
 * Each call advances TimerMgr by Time.deltaTime, then updates GameTimerUtil's time groups.
 */
using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 每帧驱动：定时器及帧组（GameBasic每帧调用）
    /// </summary>
    public class FrameAction
    {
        public static void Update()
        {
            TimerMgr.Update(Time.deltaTime);
            GameTimerUtil.instance.TimeGroupUpdate();
        }
    }
}

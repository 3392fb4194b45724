/*
 * Keeps a shared table of callbacks keyed by a type's full name, at most one per type. Every
 * callback is called each time outside code invokes TimeGroupUpdate, and return values are
 * ignored. Removal goes by the type alone. A callback must not add or remove entries while
 * TimeGroupUpdate runs, since changing a Dictionary during foreach throws.
 */
using System;
using System.Collections.Generic;

namespace melbeVo
{
    public class GameTimerUtil
    {
        public static GameTimerUtil instance=new GameTimerUtil();

        public Dictionary<string, Func<bool>> timeGroups;

        private GameTimerUtil()
        {
            timeGroups = new Dictionary<string, Func<bool>>();
        }

        public void AddToTImeGourps(Type key,Func<bool> callback)
        {
            if (timeGroups.ContainsKey(key.FullName))
            {
                if (Facade.isDebug)
                {
                    DebugTool.LogWarning("添加定时器失败，已有此定时器");
                }
                return;
            }

            timeGroups.Add(key.FullName, callback);
        }

        public void RomoveFromFrameGroups(Type key, Func<bool> callback)
        {
            if (!timeGroups.ContainsKey(key.FullName))
            {
                return;
            }

            timeGroups.Remove(key.FullName);
        }

        public void TimeGroupUpdate()
        {
            foreach (KeyValuePair<string, Func<bool>> item in timeGroups)
            {
                item.Value();
            }
        }

    }
}

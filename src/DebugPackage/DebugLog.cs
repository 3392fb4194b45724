/*
 * Static logger gated by a bit mask: 0x01 enables Info and Normal, 0x02 enables Warning and 0x04
 * enables Error. Each enabled message is written to the Unity console and also dispatched as a
 * "print" event through the Facade.
 */
using melbeVo;
using UnityEngine;

namespace DebugPackage
{
    class DebugLog
    {
        /// <summary>
        /// The default of 15 sets bits 0x01 to 0x08, so every level is on. For example, 4 keeps
        /// only errors and 0 silences everything except Assert.
        /// </summary>
        public static uint logLevel = 15;

        public static void Info(object o)
        {
            if ((logLevel & 0x01) != 0)
            {
                Debug.Log("INFO: " + o);
                Facade.instance.DispatchEvent(new CEvent("print", o));
            }
        }

        public static void Error(string o)
        {
            if ((logLevel & 0x04) != 0)
            {
                Facade.instance.DispatchEvent(new CEvent("print", o));
                Debug.LogError("ERROR: " + o);
            }
        }

        public static void Warning(string o)
        {
            if ((logLevel & 0x02) != 0)
            {
                Facade.instance.DispatchEvent(new CEvent("print", o));
                Debug.LogWarning("WARNING: " + o);
            }
        }

        public static void Normal(string o)
        {
            if ((logLevel & 0x01) != 0)
            {
                Facade.instance.DispatchEvent(new CEvent("print", o));
                Debug.Log("NORMAL: " + o);
            }
        }

        public static void Assert(bool o, string msg)
        {
            // Assert ignores logLevel and writes msg with Debug.Log, not as an error, only when
            // the condition is false.
            if (!o)
                Debug.Log(msg);
        }
    }
}

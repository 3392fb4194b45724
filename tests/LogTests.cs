/*
 * Checks the two logging helpers: DebugTool maps each call to a Unity log type and wraps the
 * coloured calls in rich-text color tags, while DebugLog filters its calls by the bits set in
 * logLevel, prefixes the level name and also dispatches the message as a "print" event.
 */
using System.Collections.Generic;
using DebugPackage;
using Xunit;

namespace melbeVo.Tests
{
    public class LogTests
    {
        [Fact]
        public void DebugToolReachesUnityDebugWithColours()
        {
            List<string> logs = Host.Logs(() =>
            {
                DebugTool.Log("a");
                DebugTool.LogError("b");
                DebugTool.LogWarning("c");
                DebugTool.LogRed("d");
                DebugTool.LogCyan("e");
                DebugTool.LogPurple("f");
                DebugTool.LogBlue("g");
                DebugTool.LogPink("h");
                DebugTool.LogYellow("i");
            });
            Assert.Equal(new[] { "Log: a", "Error: b", "Warning: c", "Log: <color=red>d</color>", "Log: <color=cyan>e</color>",
                "Log: <color=purple>f</color>", "Log: <color=blue>g</color>", "Log: <color=#ff69b4>h</color>", "Log: <color=yellow>i</color>" }, logs);
        }

        [Fact]
        public void DebugLogLogsAndPrintsOnlyLevelsWhoseBitIsSet()
        {
            List<object> printed = new List<object>();
            Facade.instance.AddEvent("print", o => { printed.Add(o[0]); return true; });
            List<string> logs = Host.Logs(() =>
            {
                // All four calls run at each level; the expected lists below show that only the
                // warning passes at 2, while info, normal and error pass at 5.
                foreach (uint level in new uint[] { 2, 5 })
                {
                    DebugLog.logLevel = level;
                    DebugLog.Info("info" + level);
                    DebugLog.Normal("normal" + level);
                    DebugLog.Warning("warning" + level);
                    DebugLog.Error("error" + level);
                }
                DebugLog.logLevel = 15;
                DebugLog.Assert(true, "holds");
                // At level 15 Assert logs only when its condition is false, as a plain Log with no
                // prefix, and it adds nothing to printed.
                DebugLog.Assert(false, "broken");
            });
            Assert.Equal(new object[] { "warning2", "info5", "normal5", "error5" }, printed);
            Assert.Equal(new[] { "Warning: WARNING: warning2", "Log: INFO: info5", "Log: NORMAL: normal5", "Error: ERROR: error5", "Log: broken" }, logs);
        }
    }
}

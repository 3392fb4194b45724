/*
 * Exercises the default Facade event bus: adding one handler twice, dispatching with arguments, a
 * handler removing itself during dispatch, and the error logged when a handler returns false.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace melbeVo.Tests
{
    public class EventBusTests
    {
        [Fact]
        public void HandlerGetsArgsOnceUntilRemoved()
        {
            List<object[]> calls = new List<object[]>();
            Func<object[], bool> handler = args => { calls.Add(args); return true; };
            Facade.instance.AddEvent("J1Bus", handler);
            // Adding the same delegate a second time must not register it twice, so one dispatch
            // yields exactly one call.
            Facade.instance.AddEvent("J1Bus", handler);

            // Dispatching "J1Bus_evt" is expected to reach the handler added under "J1Bus", with
            // "a" and 2 arriving as the handler's array in that order.
            Facade.instance.DispatchEvent(new CEvent("J1Bus_evt", "a", 2));
            Assert.Single(calls);
            Assert.Equal(new object[] { "a", 2 }, calls[0]);
            Assert.True(Facade.instance.HasEvent("J1Bus", handler));

            Facade.instance.RemoveEvent("J1Bus", handler);
            Facade.instance.DispatchEvent(new CEvent("J1Bus"));
            Assert.Single(calls);
            Assert.False(Facade.instance.HasEvent("J1Bus", handler));
        }

        [Fact]
        public void HandlerRemovingItselfDoesNotSkipTheNext()
        {
            List<string> calls = new List<string>();
            Func<object[], bool> first = null;
            // The handler removes itself in the middle of dispatch; the expected ["first", "next"]
            // shows that removal must not make the loop skip the handler after it.
            first = args => { calls.Add("first"); Facade.instance.RemoveEvent("J1Self", first); return true; };
            Facade.instance.AddEvent("J1Self", first);
            Facade.instance.AddEvent("J1Self", args => { calls.Add("next"); return true; });

            Facade.instance.DispatchEvent(new CEvent("J1Self"));
            Assert.Equal(new[] { "first", "next" }, calls);
        }

        [Fact]
        public void HandlerReturningFalseLogsAnError()
        {
            Facade.instance.AddEvent("J1Fails", args => false);
            List<string> logs = Host.Logs(() => Facade.instance.DispatchEvent(new CEvent("J1Fails")));
            Assert.Contains(logs, line => line.StartsWith("Error: DispatchEvent"));
        }
    }
}

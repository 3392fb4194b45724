/*
 * Drives TimerMgr and GameTimerUtil frame by frame through Host. A one-shot timer must fire
 * exactly once after its delay. A frame group keyed by type must run its callback each frame until
 * it is removed, while ignoring a second callback for the same type.
 */
using System;
using Xunit;

namespace melbeVo.Tests
{
    public class TimerTests
    {
        class J9Group { }

        [Fact]
        public void TimerRunsOnceAfterItsDelay()
        {
            Host.Frames(1);
            int runs = 0;
            // The asserts pin the 0.25 s delay between the second and third frame after
            // registration. A count that stays at one afterwards shows the timer does not repeat.
            TimerMgr.Register("J9Timer", 0.25f, () => runs++);
            Host.Frames(2);
            Assert.Equal(0, runs);
            Host.Frames(1);
            Assert.Equal(1, runs);
            Host.Frames(3);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void FrameGroupRunsEachFrameUntilRemovedAndRefusesItsTypeTwice()
        {
            Host.Frames(1);
            int first = 0, second = 0;
            Func<bool> count = () => { first++; return true; };
            GameTimerUtil.instance.AddToTImeGourps(typeof(J9Group), count);
            // This uses the same type as above, so the callback is refused and second stays 0.
            GameTimerUtil.instance.AddToTImeGourps(typeof(J9Group), () => { second++; return true; });
            Host.Frames(3);
            GameTimerUtil.instance.RomoveFromFrameGroups(typeof(J9Group), count);
            Host.Frames(2);

            Assert.Equal(3, first);
            Assert.Equal(0, second);
        }
    }
}

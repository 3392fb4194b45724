/*
 * Checks that a named carrier from Officer keeps its own event handlers apart from the default
 * Facade bus, and that GetCarrier makes and then reuses a Carrier for a name it does not yet hold.
 * Both tests share the process-wide Officer and Facade, so each uses its own "J2" names to stay
 * clear of the other tests.
 */
using System.Collections.Generic;
using Xunit;

namespace melbeVo.Tests
{
    public class CarrierTests
    {
        [Fact]
        public void NamedCarrierKeepsItsEventsFromTheDefaultOne()
        {
            List<string> got = new List<string>();
            IEventDispatcher named = Officer.instance.AddCarrier(new Carrier(), "J2Named");
            named.AddEvent("J2Evt", o => { got.Add("named " + o[0]); return true; });
            Facade.instance.AddEvent("J2Evt", o => { got.Add("default " + o[0]); return true; });

            // Each dispatch must reach only the handler on its own carrier, giving "named 1" then
            // "default 2" with no delivery across carriers.
            Officer.instance.GetCarrier("J2Named").DispatchEvent(new CEvent("J2Evt", 1));
            Facade.instance.DispatchEvent(new CEvent("J2Evt", 2));
            Assert.Equal(new[] { "named 1", "default 2" }, got);

            Officer.instance.RemoveCarrier("J2Named");
            Assert.False(Officer.instance.HasCarrier("J2Named"));
        }

        [Fact]
        public void GetCarrierMakesOneWhereThereIsNone()
        {
            Assert.False(Officer.instance.HasCarrier("J2Made"));
            IEventDispatcher made = Officer.instance.GetCarrier("J2Made");
            Assert.IsType<Carrier>(made);
            Assert.Same(made, Officer.instance.GetCarrier("J2Made"));
        }
    }
}

/*
 * Checks that a proxy is created and registered under its name by the ProxyBasic constructor, that
 * RemoveProxy leaves a kept proxy in place, that a second proxy of the same name disposes the
 * first and takes its place, and that GetProxy of an unknown name gives null with one error log.
 * Pxy counts its OnCreate and OnDispose calls for these checks.
 */
using System.Collections.Generic;
using Xunit;

namespace melbeVo.Tests
{
    public class ProxyTests
    {
        public class Pxy : ProxyBasic
        {
            public int creates, disposes;
            public Pxy(string NAME) : base(NAME) { }
            public override void OnCreate() { creates++; }
            public override void OnDispose() { disposes++; }
        }

        [Fact]
        public void ProxyRegistersItselfAndIsRemovedUnlessKept()
        {
            Pxy proxy = new Pxy("J4Pxy");
            Assert.Equal(1, proxy.creates);
            Assert.Same(proxy, Facade.instance.GetProxy("J4Pxy"));

            proxy.keep = true;
            Facade.instance.RemoveProxy("J4Pxy");
            Assert.True(Facade.instance.HasProxy("J4Pxy"));

            proxy.keep = false;
            Facade.instance.RemoveProxy("J4Pxy");
            Assert.Equal(1, proxy.disposes);
            Assert.False(Facade.instance.HasProxy("J4Pxy"));
        }

        [Fact]
        public void SecondProxyOfANameDisposesTheFirstAndIsCreated()
        {
            Pxy first = new Pxy("J4Twice");
            // Here the newer proxy replaces the older: first is disposed once, second is created
            // once and is the one returned.
            Pxy second = new Pxy("J4Twice");
            Assert.Equal(1, first.disposes);
            Assert.Equal(1, second.creates);
            Assert.Same(second, Facade.instance.GetProxy("J4Twice"));
        }

        [Fact]
        public void GetProxyOfUnknownNameIsNullAndLogs()
        {
            // found starts non-null so the null assert proves GetProxy returned null rather than
            // the lambda never running.
            IProxy found = new Pxy("J4Other");
            List<string> logs = Host.Logs(() => found = Facade.instance.GetProxy("J4Unknown"));
            Assert.Null(found);
            Assert.Equal(new[] { "Error: J4Unknown没有映射过数据权限" }, logs);
        }
    }
}

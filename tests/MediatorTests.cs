/*
 * Checks that a mediator registers itself under its name when constructed, that a second mediator
 * of that name is not created, and that RemoveMediator skips a kept mediator but otherwise
 * disposes it and destroys its view's GameObject.
 */
using UnityEngine;
using Xunit;

namespace melbeVo.Tests
{
    public class MediatorTests
    {
        public class Mdr : MediatorBasic
        {
            public int creates, disposes;
            public Mdr(ComponentBasic view, string NAME) : base(view, NAME) { }
            protected override void OnCreate() { creates++; }
            protected override void OnDispose() { disposes++; }
        }

        [Fact]
        public void MediatorBindsOnceAndDestroysItsViewOnRemoval()
        {
            TestView view = new GameObject("J5View").AddComponent<TestView>();
            Mdr mediator = new Mdr(view, "J5Mdr");
            // This mediator shares the name J5Mdr, so its OnCreate must not run and the registry
            // keeps the first.
            Mdr again = new Mdr(new GameObject("J5Other").AddComponent<TestView>(), "J5Mdr");
            Assert.Equal(1, mediator.creates);
            Assert.Equal(0, again.creates);
            Assert.Same(mediator, Facade.instance.GetMediator("J5Mdr"));

            mediator.keep = true;
            Facade.instance.RemoveMediator("J5Mdr");
            Assert.True(Facade.instance.HasMediator("J5Mdr"));

            mediator.keep = false;
            // With keep cleared, removal disposes exactly once and destroys J5View, whose view
            // then reports OnDestroy.
            Facade.instance.RemoveMediator("J5Mdr");
            Assert.Equal(1, mediator.disposes);
            Assert.False(Facade.instance.HasMediator("J5Mdr"));
            Assert.Null(GameObject.Find("J5View"));
            Assert.Contains("OnDestroy", view.hooks);
        }
    }
}

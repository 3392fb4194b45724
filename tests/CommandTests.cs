/*
 * Exercises registering, executing and removing commands through Facade with small CommandBasic
 * subclasses that count their OnCreate and OnDispose calls. OnExecute appends the running type's
 * name and the event to the list carried as the event's first value, so the order in which a
 * sub-command and its parent run can be read back. Owner makes a mediator and a proxy named after
 * itself to show they go when it is removed, and Kept sets keep to show it survives RemoveCmd.
 */
using System.Collections.Generic;
using Xunit;

namespace melbeVo.Tests
{
    public class CommandTests
    {
        class Child : CommandBasic
        {
            public int creates, disposes;
            public override void OnCreate() { creates++; }
            /// <summary>
            /// GetType().Name gives the runtime type, so a Parent instance logs "Parent" although
            /// the method is inherited from Child.
            /// </summary>
            protected override void OnExecute(IEvent evt) { ((List<object>)evt.GetValue()[0]).Add(GetType().Name); ((List<object>)evt.GetValue()[0]).Add(evt); }
            protected override void OnDispose() { disposes++; }
        }

        class Parent : Child
        {
            public override void OnCreate() { AddSubCommand(typeof(Child)); }
        }

        class Owner : Child
        {
            public override void OnCreate()
            {
                mediator = new MediatorTests.Mdr(null, commandName + "Mdr");
                proxy = new ProxyTests.Pxy(commandName + "Pxy");
            }
        }

        class Kept : Child
        {
            public override void OnCreate() { keep = true; }
        }

        [Fact]
        public void RegisterCmdMakesNamedCommandOnce()
        {
            Facade.instance.RegisterCmd(typeof(Child), "J3Once");
            Child first = (Child)Facade.instance.GetCmd("J3Once");
            // Registering the same name again must neither replace nor re-create the command: the
            // same instance comes back and creates stays at 1.
            Facade.instance.RegisterCmd(typeof(Child), "J3Once");

            Assert.Same(first, Facade.instance.GetCmd("J3Once"));
            Assert.Equal("J3Once", first.commandName);
            Assert.Equal(1, first.creates);
        }

        [Fact]
        public void SubCommandsRunBeforeOnExecuteWithTheSameEvent()
        {
            Facade.instance.RegisterCmd(typeof(Parent), "J3Exec");
            List<object> log = new List<object>();
            CEvent evt = new CEvent("J3Exec", log);
            Facade.instance.ExecuteCmd(evt);
            // The expected order shows the sub-command added in Parent.OnCreate runs first with
            // the same event object, then Parent's own OnExecute.
            Assert.Equal(new object[] { "Child", evt, "Parent", evt }, log);
        }

        [Fact]
        public void UnknownCommandLogsAnError()
        {
            List<string> logs = Host.Logs(() => Facade.instance.ExecuteCmd(new CEvent("J3Unknown")));
            Assert.Equal(new[] { "Error: 没有找到相关注册命令：J3Unknown" }, logs);
        }

        [Fact]
        public void RemoveCmdDisposesWithMediatorAndProxyUnlessKept()
        {
            Facade.instance.RegisterCmd(typeof(Owner), "J3Owner");
            Facade.instance.RegisterCmd(typeof(Kept), "J3Kept");
            Owner owner = (Owner)Facade.instance.GetCmd("J3Owner");
            Assert.True(Facade.instance.HasMediator("J3OwnerMdr") && Facade.instance.HasProxy("J3OwnerPxy"));

            Facade.instance.RemoveCmd("J3Owner");
            // J3Kept sets keep in OnCreate, so RemoveCmd is expected to leave it registered and
            // never disposed.
            Facade.instance.RemoveCmd("J3Kept");
            Assert.Equal(1, owner.disposes);
            Assert.False(Facade.instance.HasCmd("J3Owner"));
            Assert.False(Facade.instance.HasMediator("J3OwnerMdr") || Facade.instance.HasProxy("J3OwnerPxy"));
            Assert.True(Facade.instance.HasCmd("J3Kept"));
            Assert.Equal(0, ((Kept)Facade.instance.GetCmd("J3Kept")).disposes);
        }
    }
}

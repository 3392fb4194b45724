/*
 * Example command: when executed, it builds a GameObject named by the event's first value, adds an
 * ExampleView to it and wraps that view in an ExampleMediator.
 */
using System;
using UnityEngine;

namespace melbeVo.Example
{
    /// <summary>
    /// 打开窗口的命令：创建视图及其中介
    /// </summary>
    public class ExampleCommand : CommandBasic
    {
        public override void OnCreate()
        {
            Console.WriteLine("command created: " + commandName);
        }

        protected override void OnExecute(IEvent evt)
        {
            string name = (string)evt.GetValue()[0];
            Console.WriteLine("command executed: " + name);
            // If the first value is "Window", the object is named "Window" and the mediator
            // "WindowMediator".
            mediator = new ExampleMediator(new GameObject(name).AddComponent<ExampleView>(), name + "Mediator");
        }

        protected override void OnDispose()
        {
            Console.WriteLine("command disposed: " + commandName);
        }
    }
}

/*
 * A mediator for ExampleView windows that marks itself a window when created and needs no cleanup.
 */
namespace melbeVo.Example
{
    /// <summary>
    /// 窗口中介
    /// </summary>
    public class ExampleMediator : MediatorBasic
    {
        public ExampleMediator(ComponentBasic view, string NAME) : base(view, NAME)
        {
        }

        protected override void OnCreate()
        {
            isWindow = true;
        }

        protected override void OnDispose()
        {
        }
    }
}

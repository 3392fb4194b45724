/*
 * A view whose lifecycle hooks are all empty; it gives ExampleCommand a concrete ViewBasic to
 * attach to a new GameObject.
 */
namespace melbeVo.Example
{
    /// <summary>
    /// 窗口视图
    /// </summary>
    public class ExampleView : ViewBasic
    {
        protected override void GameAwake()
        {
        }

        protected override void GameOnDestroy()
        {
        }

        protected override void GameStart()
        {
        }

        protected override void GameUpdate()
        {
        }
    }
}

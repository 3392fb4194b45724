namespace melbeVo.Events
{
    /// <summary>
    /// 场景加载事件
    /// </summary>
    public enum SceneLoadEvent
    {
        Loading
    }
}

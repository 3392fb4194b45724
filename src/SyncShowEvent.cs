namespace melbeVo
{
    /// <summary>
    /// 视图同步显示/隐藏事件
    /// </summary>
    public enum SyncShowEvent
    {
        SyncShow,
        SyncHide
    }
}

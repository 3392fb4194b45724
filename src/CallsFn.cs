namespace melbeVo
{
    /// <summary>
    /// 多参数回调
    /// </summary>
    public delegate void CallsFn<T>(params T[] args);
}

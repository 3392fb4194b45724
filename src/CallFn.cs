namespace melbeVo
{
    /// <summary>
    /// 单参数回调
    /// </summary>
    public delegate void CallFn<T>(T arg);
}

/*
 * Exposes the GameObject and Transform that a framework component is attached to.
 */
using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 组件接口
    /// </summary>
    public interface IComponentBasic
    {
        GameObject gameObject { get; }
        Transform transform { get; }
    }
}

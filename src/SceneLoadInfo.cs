/*
 * Identifies a scene to load by build index or by name.
 */
namespace melbeVo
{
    /// <summary>
    /// 场景加载信息：id为-1时按名称加载
    /// </summary>
    public struct SceneLoadInfo
    {
        public int scene_id;
        public string scene_name;
    }
}

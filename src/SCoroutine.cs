using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 协程载体：供非MonoBehaviour的代码运行协程（GameBasic.s_corotine）
    /// </summary>
    public class SCoroutine : MonoBehaviour
    {
    }
}

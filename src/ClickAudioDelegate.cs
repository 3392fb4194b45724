using UnityEngine;

namespace melbeVo
{
    /// <summary>
    /// 点击音效回调
    /// </summary>
    public delegate void ClickAudioDelegate(GameObject go, string path);
}

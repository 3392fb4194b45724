using UnityEngine;

namespace melbeVo
{
    public class HttpUtils
    {
    }
}

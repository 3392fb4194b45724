/*
 * Blocking HTTP GET helper: appends param after "?" only when param is non-empty, then returns the
 * response body decoded as UTF-8, blocking the calling thread until the response arrives.
 */
using UnityEngine;
using System.Net;
using System.Text;

namespace melbeVo
{
    public class HttpUtils
    {
        /// <summary>
        /// 同步GET请求：param为查询字符串，返回内容
        /// </summary>
        public static string HttpGet(string url, string param)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(string.IsNullOrEmpty(param) ? url : url + "?" + param);
            }
        }
    }
}

/*
 * Sends name/value pairs as a POSTed form through WebClient and decodes the reply bytes as UTF-8.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace NetworkUtil
{
    /// <summary>
    /// 向考试服务器发送表单请求
    /// </summary>
    public class HttpClient
    {
        /// <summary>
        /// 以表单方式 POST，返回应答正文（UTF-8）
        /// </summary>
        public string PostData(string url, NameValueCollection values)
        {
            using (WebClient client = new WebClient())
            {
                // Any network failure or HTTP error status surfaces to the caller as a
                // WebException.
                byte[] ret = client.UploadValues(url, "POST", values);
                return Encoding.UTF8.GetString(ret);
            }
        }
    }
}

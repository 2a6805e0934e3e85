/*
 * Sends text to a remote server address through a synchronous XMLHTTP request and returns the
 * response body, or an empty string when nothing usable comes back. send does the request itself,
 * and the two Sendinfo overloads prepare the payload first. One overload URL-encodes the content
 * and URL-decodes the reply through the current HttpContext. The other wraps the content with the
 * site licence in an xml envelope and encodes it with BaseClass.Encode before a POST.
 */
using System;
using System.Web;
using EvreTix.Components;
using MSXML2;
using EvreTix.Common;

namespace EvreTix.BLL.SiteServer
{
    class SiteHelper
    {
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="serverapi"></param>
        /// <param name="Acttype"></param>
        /// <param name="sendcontent"></param>
        /// <returns></returns>
        public string send(string serverapi, string Acttype, string sendcontent)
        {
            if (!string.IsNullOrEmpty(serverapi) && serverapi != "")
            {
                XMLHTTPClass http = new XMLHTTPClass();
                // The third argument false makes the call synchronous, so send blocks until the
                // reply arrives and readyState can be checked right after it.
                http.open(Acttype, serverapi, false, null, null);
                http.setRequestHeader("Content-Type", "text/xml");
                http.setRequestHeader("Content-Type", "utf-8");
                http.setRequestHeader("CONTENT-TYPE", "application/x-www-form-urlencoded");
                string content = sendcontent; //http.send 不接受content为空的请求
                http.send(content);
                // Only a completed request (readyState 4) with HTTP status 200 yields the body;
                // any other status, or a null or empty serverapi, falls through to the empty
                // string.
                if (http.readyState == 4 && http.status == 200)
                {
                    if (!string.IsNullOrEmpty(http.responseText))
                    {
                        return http.responseText;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 发送数据不加密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="Acttype"></param>
        /// <returns>返回解码后的数据</returns>
        public string Sendinfo(string root, string content, string Acttype)
        {
            string serverApi = root;
            SiteHelper Ss = new SiteHelper();
            // Needs a current HttpContext, so this overload only works during a web request; the
            // reply is URL-decoded only when it is non-empty.
            string prostr = HttpContext.Current.Server.UrlEncode(content);
            string backValue = Ss.send(serverApi, Acttype, prostr);
            if (!string.IsNullOrEmpty(backValue))
            {
                return HttpContext.Current.Server.UrlDecode(backValue);//解码
            }
            return "";
        }

        /// <summary>
        /// 发送数据,自动添加站点授权并加密,成功返回结果,失败返回"";
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public string Sendinfo(string root, string content)
        {
            //添加站点授权信息
            content = "<xml><SiteLicense>" + SiteConfig.SiteOption.SiteLicense + "</SiteLicense><InfoContent>" + content + "</InfoContent></xml>";
            string serverApi = root;
            SiteHelper Ss = new SiteHelper();
            string prostr = "";
            prostr = BaseClass.Encode(content, "YOUR_ENCODE_KEY");
            string Acttype = "POST";
            string backValue = Ss.send(serverApi, Acttype, prostr);
            if (!string.IsNullOrEmpty(backValue))
            {
                // Unlike the other overload, the reply is returned as received, without decoding.
                return backValue;
            }
            return "";
        }
    }
}

/*
 * Provides a chainable builder and sender for OAuthRequest: each setter copies the request,
 * changes one property on the copy and returns it, leaving the receiver as it was. The order the
 * code needs is to set the URL, method and parameters, then call CommitRequest to compute the
 * Authorization header, then call GetResponse or GetReponseStream to send. The header is computed
 * only in CommitRequest, so changes made after committing are sent with a header built from the
 * earlier values. On a protocol error, RetryAccess re-sends the request when the request's
 * predicate accepts the status code.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using T163.Open.Api.Model;

namespace T163.Open.Api
{
    /// <summary>
    /// OAuthRequest对象方法扩展
    /// </summary>
    static class OAuthRequestExtension
    {
        /// <summary>
        /// 设置Http安全域
        /// </summary>
        /// <param name="req"></param>
        /// <param name="realm">安全域</param>
        /// <returns>返回设置安全域后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetRealm(this OAuthRequest req, string realm)
        {
            var copyedRequest = req.Copy();
            copyedRequest.Realm = realm;
            return copyedRequest;
        }

        /// <summary>
        /// 设置请求路径
        /// </summary>
        /// <param name="req"></param>
        /// <param name="url">请求URl</param>
        /// <returns>返回设置请求路径后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetUrl(this OAuthRequest req, string url)
        {
            var copyedRequest = req.Copy();
            copyedRequest.RequestUrl = url;
            return copyedRequest;
        }

        /// <summary>
        /// 设置HTTP请求方法
        /// </summary>
        /// <param name="req"></param>
        /// <param name="type">Http请求方法</param>
        /// <returns>返回设置HTTP请求方法后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetHttpMethod(this OAuthRequest req, HttpMethodType type)
        {
            var copyedRequest = req.Copy();
            copyedRequest.MethodType = type;
            return copyedRequest;
        }

        /// <summary>
        /// 设置HTTP请求代理
        /// </summary>
        /// <param name="req"></param>
        /// <param name="proxy">WebProxy代理对象</param>
        /// <returns>返回添加代理信息后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetProxy(this OAuthRequest req, WebProxy proxy)
        {
            var copyedRequest = req.Copy();
            copyedRequest.Proxy = proxy;
            return copyedRequest;
        }

        /// <summary>
        /// 添加Http请求参数
        /// </summary>
        /// <param name="req"></param>
        /// <param name="args">需要添加的参数</param>
        /// <returns>返回添加请求参数后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest AddParameter(this OAuthRequest req, params Parameter[] args)
        {
            // Parameters whose Value is null or empty are silently skipped. A key that is already
            // present is appended again rather than replaced, so duplicates are possible.
            var copyedRequest = req.Copy();
            foreach (var p in args)
            {
                if (false == String.IsNullOrEmpty(p.Value))
                {
                    copyedRequest.ParameterList.Add(p);
                }
            }
            return copyedRequest;
        }

        /// <summary>
        /// 清除所有请求参数
        /// </summary>
        /// <param name="req"></param>
        /// <returns>返回清除请求参数后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest ClearParameter(this OAuthRequest req)
        {
            var copyedRequest = req.Copy();
            copyedRequest.ParameterList.Clear();
            return copyedRequest;
        }

        /// <summary>
        /// 清除指定的请求参数
        /// </summary>
        /// <param name="req"></param>
        /// <param name="parameterKey">请求参数键</param>
        /// <returns>返回设置请求方法后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest RemoveParameter(this OAuthRequest req, string parameterKey)
        {
            var copyedRequest = req.Copy();
            // Matching is by exact, case-sensitive key. FindAll collects every match first, so the
            // list is not changed while it is being searched, and then every parameter with that
            // key is removed.
            var ps = copyedRequest.ParameterList.FindAll(p => parameterKey == p.Key);
            foreach (var p in ps)
            {
                copyedRequest.ParameterList.Remove(p);
            }

            return copyedRequest;
        }

        /// <summary>
        /// 设置请求过程中的重试访问次数
        /// </summary>
        /// <param name="req"></param>
        /// <param name="count">重试访问次数</param>
        /// <returns>返回设置重试访问次数后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetRetryCount(this OAuthRequest req, Int32 count)
        {
            var copyedRequest = req.Copy();
            copyedRequest.RetryCount = count;
            return copyedRequest;
        }

        /// <summary>
        /// 用于判断忽略HTTP的状态码条件（默认取反：ignoreCondition==HttpStatusCode。^_^）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="condition">忽略HTTP的状态码条件，当满足条件的时候系统可以重新发起</param>
        /// <returns>返回设置请求忽略条件后的OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest SetIgnoreStatusCodeCondition(this OAuthRequest req, Predicate<Int32> condition)
        {
            var copyedRequest = req.Copy();
            copyedRequest.IgnoreStatusCodeCondition = condition;
            return copyedRequest;
        }

        /// <summary>
        /// 提交OAuthRequest设置
        /// </summary>
        /// <param name="req"></param>
        /// <returns>返回请求OAuthRequeset拷贝对象</returns>
        internal static OAuthRequest CommitRequest(this OAuthRequest req)
        {
            // A null or empty URL is rejected because both the signature and the HttpWebRequest
            // built later depend on it.
            if (String.IsNullOrEmpty(req.RequestUrl))
            {
                throw new ArgumentException("未设置提交请求的地址");
            }
            else
            {
                // The header is computed from the receiver's values, which equal the copy's,
                // including its current parameters. It is recomputed only by calling CommitRequest
                // again after those values change.
                var copyedRequest = req.Copy();
                //设置相关参数
                copyedRequest.AuthorizationHeader =
                OAuthUtility
                .GenerateAuthorizationHeader(
                    req.Realm,
                    req.RequestUrl,
                    null,
                    req.MethodType,
                    req.Consumer,
                    req.AccessToken,
                    null,
                    req.Parameters
                );

                return copyedRequest;
            }
        }

        /// <summary>
        /// 获取响应内容
        /// </summary>
        /// <param name="req"></param>
        /// <returns>Http请求的响应内容</returns>
        internal static OAuthResponse GetResponse(this OAuthRequest req)
        {
            OAuthRequest copyedReq;
            HttpWebRequest httpReq;

            // Calls the private builder overload, which copies the request and, for POST, already
            // writes the body.
            GetResponse(req, out copyedReq, out httpReq);

            // Counts the retries made so far. RetryAccess increments it by reference, so the final
            // count reaches the returned OAuthResponse.
            Int32 currentRetryCount = 0;

            return RetryAccess(copyedReq, httpReq, ref currentRetryCount);
        }

        /// <summary>
        /// 获取响应内容
        /// </summary>
        /// <param name="req"></param>
        /// <returns>Http请求的响应内容</returns>
        internal static Stream GetReponseStream(this OAuthRequest req)
        {
            OAuthRequest copyedReq;
            HttpWebRequest httpReq;

            // This path sends once with no retry handling, and any HTTP error status surfaces as a
            // WebException from GetResponse.
            GetResponse(req, out copyedReq, out httpReq);

            var stream = httpReq.GetResponse().GetResponseStream();
            return stream;
        }

        /// <summary>
        /// Turns the request into a ready HttpWebRequest. GET puts the parameters into the query
        /// string; any other method is sent as POST with the parameters as a form body.
        /// </summary>
        private static void GetResponse(OAuthRequest req, out OAuthRequest newReq, out HttpWebRequest httpReq)
        {
            newReq = req.Copy();

            //如果是GET方式，和POST方式有些许区别。
            if (HttpMethodType.Get == newReq.MethodType)
            {
                var url = newReq.RequestUrl;
                if (newReq.Parameters.Count != 0)
                {
                    // Example: keys a and b give RequestUrl?a=<encoded value>&b=<encoded value>.
                    // Keys are not encoded, and the ? is added only when at least one parameter
                    // exists.
                    url += "?" + String.Join("&", newReq.Parameters.Select(p => p.Key + "=" + p.Value.UrlEncode()).ToArray());
                }
                httpReq = WebRequest.Create(url) as HttpWebRequest;
                httpReq.Method = "GET";
            }
            else
            {
                httpReq = WebRequest.Create(newReq.RequestUrl) as HttpWebRequest;
                httpReq.Method = "POST";
                httpReq.ContentType = "application/x-www-form-urlencoded";
            }

            if (newReq.Proxy != null)
            {
                httpReq.Proxy = newReq.Proxy;
            }

            httpReq.Headers["Authorization"] = newReq.AuthorizationHeader;
            if (httpReq.Method == "POST")
            {
                // The body uses the same key=value&key=value form as the GET query string and is
                // encoded as ASCII bytes, so ContentLength equals the byte count written below.
                var bodyParam = String.Join("&", newReq.Parameters.Select(p => p.Key + "=" + p.Value.UrlEncode()).ToArray());
                var buff = Encoding.ASCII.GetBytes(bodyParam);
                httpReq.ContentLength = buff.Length;
                using (var stream = httpReq.GetRequestStream())
                {
                    stream.Write(buff, 0, buff.Length);
                    stream.Flush();
                }
            }
        }

        /// <summary>
        /// Each retry builds and sends a new HttpWebRequest from the same OAuthRequest.
        /// </summary>
        private static OAuthResponse RetryAccess(this OAuthRequest oAuthRequest, HttpWebRequest req, ref Int32 retryCount)
        {
            try
            {
                return new OAuthResponse(req.GetResponse() as HttpWebResponse, retryCount);
            }
            catch (WebException e)
            {
                // Only HTTP error responses (ProtocolError) can be retried. Timeouts,
                // name-resolution failures and other transport errors are wrapped in a plain
                // Exception and thrown at once.
                if (e.Status != WebExceptionStatus.ProtocolError)
                {
                    throw new Exception(e.Message, e);
                }

                var rep = e.Response as HttpWebResponse;
                // Without a predicate no status is retried, and the error response is closed to
                // release its connection before throwing.
                if (oAuthRequest.IgnoreStatusCodeCondition == null)
                {
                    if (rep != null)
                    {
                        rep.Close();
                    }
                    throw new Exception(e.Message, e);
                }
                else
                {
                    // A status code for which the predicate returns true triggers a retry. When
                    // the predicate returns false, the response is closed and the exception is
                    // rethrown as a plain Exception.
                    if (oAuthRequest.IgnoreStatusCodeCondition((Int32)rep.StatusCode))
                    {
                        retryCount++;
                        // Example with RetryCount 2 and a predicate that always matches: the first
                        // two failures raise retryCount to 1 and 2, and each is followed by a
                        // resend. The third failure makes it 3, so the last error response is
                        // returned with 2 retries after 3 requests in all. With RetryCount 0, the
                        // response is returned after the first failure.
                        if (retryCount > oAuthRequest.RetryCount)
                        {
                            // The error response is returned without being closed, so the
                            // OAuthResponse now holds it.
                            return new OAuthResponse(rep, false, retryCount - 1);
                        }
                        else
                        {
                            //重新发起请求
                            rep.Close();
                            OAuthRequest retryReq;
                            HttpWebRequest retryHttpReq;
                            // An HttpWebRequest can be sent only once, so the builder creates a
                            // fresh one and rewrites any POST body. Each level increments
                            // retryCount, so the recursion depth is bounded by RetryCount.
                            GetResponse(oAuthRequest, out retryReq, out retryHttpReq);
                            return RetryAccess(retryReq, retryHttpReq, ref retryCount);
                        }
                    }
                    else
                    {
                        rep.Close();
                        throw new Exception(e.Message, e);
                    }
                }
            }
        }
    }
}

/*
 * Carries everything needed to send one signed OAuth HTTP call: the consumer and access token,
 * URL, realm, method, parameters, retry settings, proxy and the computed Authorization header.
 * Instances are made only through Create or Copy. The extension methods in OAuthRequestExtension
 * copy a request before changing it, so a configured request can be reused as a template. Copy
 * must carry every property, or settings made earlier in a chain would be lost.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net;
using T163.Open.Api.Model;

namespace T163.Open.Api
{
    /// <summary>
    /// OAuth的请求对象
    /// </summary>
    class OAuthRequest
    {
        /// <summary>
        /// Parameters wraps the same list object that parameterList holds at this point, so items
        /// later added to ParameterList appear in Parameters.
        /// </summary>
        private OAuthRequest(Consumer consumer, AccessToken accessToken)
        {
            Parameters = new ReadOnlyCollection<Parameter>(parameterList);
            Consumer = consumer;
            AccessToken = accessToken;
        }

        /// <summary>
        /// 创建一个OAuthReqeust对象。
        /// </summary>
        /// <param name="consumer">OAuth消费者</param>
        /// <param name="accessToken">访问凭证</param>
        /// <returns>返回创建的OAuthRequest对象。</returns>
        internal static OAuthRequest Create(Consumer consumer, AccessToken accessToken)
        {
            // Rejecting a null consumer or token here means every request built through Create
            // carries both credentials.
            if (consumer == null || accessToken == null)
            {
                throw new ArgumentException("Consumer 和 AccessToken 不能为空。");
            }

            return new OAuthRequest(consumer, accessToken);
        }

        /// <summary>
        /// 网易OAuth的消费者信息
        /// </summary>
        internal Consumer Consumer { get; private set; }
        /// <summary>
        /// 网易OAuth的访问凭证
        /// </summary>
        internal AccessToken AccessToken { get; private set; }

        /// <summary>
        /// 发起请求的URL（不含请求参数）
        /// </summary>
        internal string RequestUrl { get; set; }

        /// <summary>
        /// 权限域
        /// </summary>
        [DefaultValue("t163")]
        internal string Realm { get; set; }
        /// <summary>
        /// HTTP请求的方式
        /// </summary>
        internal HttpMethodType MethodType { get; set; }
        /// <summary>
        /// 请求参数（如果是GET方式，所有请求参数都应该包括在URL中；POST方式需要将请求参数设置在Body里）
        /// </summary>
        internal ReadOnlyCollection<Parameter> Parameters { get; set; }
        /// <summary>
        /// 请求参数(用于修改Parameters)
        /// </summary>
        internal List<Parameter> ParameterList
        {
            get { return parameterList; }
            set { parameterList = value; }
        }
        private List<Parameter> parameterList = new List<Parameter>();
        /// <summary>
        /// 重试访问次数。
        /// </summary>
        internal int RetryCount { get; set; }
        /// <summary>
        /// 忽略异常状态码条件表达式
        /// </summary>
        internal Predicate<Int32> IgnoreStatusCodeCondition { get; set; }

        /// <summary>
        /// 认证信息都保存在Http请求头里
        /// </summary>
        internal string AuthorizationHeader { get; set; }

        /// <summary>
        /// 代理
        /// </summary>
        internal WebProxy Proxy { get; set; }

        /// <summary>
        /// Builds a new request that shares the same Consumer and AccessToken and has a new
        /// parameter list holding the same Parameter items in the same order. Adding or removing
        /// parameters on the copy therefore leaves this request's list untouched.
        /// </summary>
        internal OAuthRequest Copy()
        {
            var copyedOAuthRequest = new OAuthRequest(this.Consumer, this.AccessToken);
            copyedOAuthRequest.RequestUrl = this.RequestUrl;
            copyedOAuthRequest.MethodType = this.MethodType;
            copyedOAuthRequest.Realm = this.Realm;
            foreach (var p in this.Parameters)
            {
                copyedOAuthRequest.ParameterList.Add(p);
            }
            copyedOAuthRequest.RetryCount = this.RetryCount;
            // The predicate, proxy and header are assigned by reference, so the copy and this
            // request share them.
            copyedOAuthRequest.IgnoreStatusCodeCondition = this.IgnoreStatusCodeCondition;
            copyedOAuthRequest.Proxy = this.Proxy;
            copyedOAuthRequest.AuthorizationHeader = this.AuthorizationHeader;
            return copyedOAuthRequest;
        }
    }
}

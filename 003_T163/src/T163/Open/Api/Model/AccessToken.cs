/*
 * OAuth access token pair that only passes the token and secret on to TokenBase.
 */
using System;

namespace T163.Open.Api.Model
{
    /// <summary>
    /// OAuth访问凭证
    /// </summary>
    class AccessToken : TokenBase
    {
        internal AccessToken(String token, String tokenSecret)
            : base(token, tokenSecret)
        {
        }
    }
}

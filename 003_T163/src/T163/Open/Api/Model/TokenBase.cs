/*
 * Holds an OAuth token and its secret, both set once by the internal constructor and read-only
 * outside the class.
 */
using System;

namespace T163.Open.Api.Model
{
    abstract class TokenBase
    {
        internal TokenBase(String token, String tokenSecret)
        {
            Token = token;
            TokenSecret = tokenSecret;
        }
        public string Token
        {
            get;
            private set;
        }
        public string TokenSecret
        {
            get;
            private set;
        }
    }
}

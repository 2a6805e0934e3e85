/*
 * Wraps an HttpWebResponse as a read-only snapshot. The constructor reads the whole body into
 * ResponseText and copies the status, headers, cookies and other metadata into properties with
 * private setters, so they cannot change after construction. The shorter constructors chain to the
 * full one, defaulting retryCount to 0 and isSuccess to true.
 */
using System;
using System.IO;
using System.Net;

namespace T163.Open.Api
{
    internal class OAuthResponse
    {
        private HttpWebResponse _response;

        internal OAuthResponse(HttpWebResponse response)
            : this(response, 0)
        {
        }

        internal OAuthResponse(HttpWebResponse response, int retryCount)
            : this(response, true, retryCount)
        {
        }

        internal OAuthResponse(HttpWebResponse response, bool isSuccess, int retryCount)
        {
            IsSuccess = isSuccess;
            // A null response is rejected before anything is read, so every instance is filled
            // from an actual response.
            if (response == null)
            {
                throw new Exception("Response 不能为 NULL");
            }
            _response = response;
            try
            {
                // Any failure while reading the body leaves ResponseText null instead of failing
                // construction. Callers must therefore treat null as an unreadable body; the
                // metadata below is still copied.
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    ResponseText = reader.ReadToEnd();
                }
            }
            catch
            {
                ResponseText = null;
            }
            // The remaining values are copied from the response once, after the body has been
            // read.
            ContentEncoding = _response.ContentEncoding;
            CharacterSet = _response.CharacterSet;
            ContentLength = _response.ContentLength;
            ContentType = _response.ContentType;
            Cookies = _response.Cookies;
            Headers = _response.Headers;
            IsFromCache = _response.IsFromCache;
            IsMutuallyAuthenticated = _response.IsMutuallyAuthenticated;
            LastModified = _response.LastModified;
            Method = _response.Method;
            ProtocolVersion = _response.ProtocolVersion;
            ResponseUri = _response.ResponseUri;
            Server = _response.Server;
            StatusCode = _response.StatusCode;
            StatusDescription = _response.StatusDescription;
        }

        internal bool IsSuccess { get; private set; }

        internal string ResponseText { get; private set; }

        internal string ContentEncoding { get; private set; }

        internal string CharacterSet { get; private set; }

        internal long ContentLength { get; private set; }

        internal string ContentType { get; private set; }

        internal CookieCollection Cookies { get; private set; }

        internal WebHeaderCollection Headers { get; private set; }

        internal bool IsFromCache { get; private set; }

        internal bool IsMutuallyAuthenticated { get; private set; }

        internal DateTime LastModified { get; private set; }

        internal string Method { get; private set; }

        internal Version ProtocolVersion { get; private set; }

        internal Uri ResponseUri { get; private set; }

        internal string Server { get; private set; }

        internal HttpStatusCode StatusCode { get; private set; }

        internal string StatusDescription { get; private set; }
    }
}

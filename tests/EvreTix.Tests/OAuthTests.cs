/*
 * Checks the OAuth 1.0 request client against a one-shot local HTTP server. Exchange opens a
 * listener on a free loopback port, runs the caller's request code against it and returns what the
 * server saw. AssertSigned then rebuilds the HMAC-SHA1 signature from that capture and compares it
 * with the one in the Authorization header. The tests cover signed GET and POST, argument checks
 * when a request is built, and how error statuses are thrown or returned depending on the ignore
 * condition.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using T163.Open.Api;
using T163.Open.Api.Model;
using Xunit;

namespace EvreTix.Tests
{
    public class OAuthTests
    {
        private static readonly Consumer consumer = new Consumer("app-key", "app secret");
        private static readonly AccessToken token = new AccessToken("user-token", "user/secret");

        private class Received
        {
            public string Method;
            public string Url;
            public string Authorization;
            public NameValueCollection Parameters;
        }

        /// <summary>
        /// Answers one request on a free loopback port with the given status and returns what arrived.
        /// </summary>
        private static Received Exchange(int status, Action<string> send)
        {
            // Binding to port 0 makes the system pick a free port; the probe is stopped at once so
            // that HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string prefix = "http://127.0.0.1:" + port + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                // The server side runs on another thread because GetContext blocks until the
                // request arrives, while send runs on this thread.
                Task<Received> serving = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    Received r = new Received();
                    r.Method = ctx.Request.HttpMethod;
                    // The URL is rebuilt from the prefix and the path alone, without the query,
                    // since that is the form OAuth signs.
                    r.Url = prefix + ctx.Request.Url.AbsolutePath.TrimStart('/');
                    r.Authorization = ctx.Request.Headers["Authorization"];
                    string raw = ctx.Request.RawUrl;
                    string query = raw.Contains("?") ? raw.Substring(raw.IndexOf('?') + 1) : "";
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    // GET parameters come from the query string and POST parameters from the form
                    // body; ParseQueryString also decodes them.
                    r.Parameters = HttpUtility.ParseQueryString(r.Method == "GET" ? query : body);
                    byte[] reply = Encoding.UTF8.GetBytes("ok");
                    ctx.Response.StatusCode = status;
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                    return r;
                });
                send(prefix + "api/statuses/update");
                return serving.Result;
            }
        }

        /// <summary>
        /// Recomputes the HMAC-SHA1 signature (OAuth 1.0) from the request as the server received it.
        /// </summary>
        private static void AssertSigned(Received r)
        {
            Assert.StartsWith("OAuth ", r.Authorization);
            Dictionary<string, string> header = new Dictionary<string, string>();
            // The header value after "OAuth " is a comma-separated list of key="value" pairs; each
            // pair is split at its first '=' and the quotes are stripped.
            foreach (string part in r.Authorization.Substring(6).Split(','))
            {
                int eq = part.IndexOf('=');
                header[part.Substring(0, eq)] = part.Substring(eq + 1).Trim('"');
            }
            Assert.Equal("app-key", header["oauth_consumer_key"]);
            Assert.Equal("user-token", header["oauth_token"]);
            Assert.Equal("HMAC-SHA1", header["oauth_signature_method"]);
            Assert.Equal("1.0", header["oauth_version"]);

            // Every oauth_ field except the signature joins the request parameters to form the
            // signed set.
            List<KeyValuePair<string, string>> all = header.Where(h => h.Key != "oauth_signature").ToList();
            foreach (string key in r.Parameters.AllKeys)
            {
                all.Add(new KeyValuePair<string, string>(key, r.Parameters[key]));
            }
            // Pairs are sorted by key and then by value in ordinal order, and values are
            // percent-encoded, which is how OAuth 1.0 normalizes them.
            string normalized = string.Join("&", all
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
            // The base string is the method, the encoded URL and the encoded parameter string,
            // joined by '&'.
            string baseString = r.Method + "&" + Uri.EscapeDataString(r.Url) + "&" + Uri.EscapeDataString(normalized);
            // The key is the consumer secret and the token secret, each percent-encoded and joined
            // by '&'; the space and the slash in the test values become %20 and %2F.
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes("app%20secret&user%2Fsecret")))
            {
                string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
                // The header carries the signature percent-encoded, so it is decoded before the
                // two Base64 strings are compared.
                Assert.Equal(expected, Uri.UnescapeDataString(header["oauth_signature"]));
            }
        }

        [Fact]
        public void SignedGetAndPostReachTheServerWithAValidSignature()
        {
            // The Chinese text, the space and the '&' in status must survive encoding, both in the
            // query of a GET and in the body of a POST.
            OAuthRequest req = OAuthRequest.Create(consumer, token).AddParameter(
                new Parameter { Key = "status", Value = "你好 world & more" },
                new Parameter { Key = "count", Value = "" });

            foreach (HttpMethodType type in new HttpMethodType[] { HttpMethodType.Get, HttpMethodType.Post })
            {
                Received r = Exchange(200, url =>
                {
                    OAuthResponse resp = req.SetUrl(url).SetHttpMethod(type).CommitRequest().GetResponse();
                    Assert.True(resp.IsSuccess);
                    Assert.Equal("ok", resp.ResponseText);
                });
                Assert.Equal(type == HttpMethodType.Get ? "GET" : "POST", r.Method);
                Assert.Equal("你好 world & more", r.Parameters["status"]);
                // a parameter with an empty value is neither sent nor signed
                Assert.Null(r.Parameters["count"]);
                AssertSigned(r);
            }
        }

        [Fact]
        public void RequestNeedsConsumerTokenAndUrl()
        {
            // A null consumer or a null token is each rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => OAuthRequest.Create(null, token));
            Assert.Throws<ArgumentException>(() => OAuthRequest.Create(consumer, null));

            OAuthRequest req = OAuthRequest.Create(consumer, token);
            // every setter changes a copy only
            req.SetUrl("http://127.0.0.1/");
            // The copy returned by SetUrl was dropped, so req still has no URL and CommitRequest
            // throws.
            Assert.Throws<ArgumentException>(() => req.CommitRequest());
        }

        [Fact]
        public void ErrorStatusThrowsUnlessTheConditionIgnoresIt()
        {
            // With no ignore condition, a 503 makes GetResponse throw a plain Exception that wraps
            // the WebException.
            Exchange(503, url =>
            {
                OAuthRequest req = OAuthRequest.Create(consumer, token).SetUrl(url).CommitRequest();
                Exception e = Assert.Throws<Exception>(() => req.GetResponse());
                Assert.IsType<WebException>(e.InnerException);
            });
            Exchange(503, url =>
            {
                // A condition that matches only 404 leaves the 503 to throw as before.
                OAuthRequest req = OAuthRequest.Create(consumer, token).SetUrl(url)
                    .SetIgnoreStatusCodeCondition(code => code == 404).CommitRequest();
                Assert.Throws<Exception>(() => req.GetResponse());
            });
            Exchange(503, url =>
            {
                // When the condition matches the status, nothing is thrown: the response reports
                // failure but still gives the status and the body.
                OAuthResponse resp = OAuthRequest.Create(consumer, token).SetUrl(url)
                    .SetIgnoreStatusCodeCondition(code => code == 503).CommitRequest().GetResponse();
                Assert.False(resp.IsSuccess);
                Assert.Equal(HttpStatusCode.ServiceUnavailable, resp.StatusCode);
                Assert.Equal("ok", resp.ResponseText);
            });
        }
    }
}

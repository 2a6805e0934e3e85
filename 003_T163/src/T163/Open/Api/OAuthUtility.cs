/*
 * Produces the Authorization header for OAuth 1.0 requests signed with HMAC-SHA1.
 * GenerateAuthorizationHeader gathers the oauth_ parameters, adding callback, token and verifier
 * only when they are given. It passes that same list, together with the request arguments, to
 * GenerateSignature, which builds the signature base string and signs it with the consumer and
 * token secrets. Timestamp and nonce are generated fresh for every header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using T163.Open.Api.Model;

namespace T163.Open.Api
{
    internal static class OAuthUtility
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC as a decimal string. Convert.ToInt64 rounds to the nearest
        /// whole number rather than truncating, so 100.6 elapsed seconds give "101".
        /// </summary>
        private static string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        private static string GetNonce()
        {
            // A new GUID string per call, so two headers built in the same second still differ.
            return Guid.NewGuid().ToString();
        }

        internal static string GenerateAuthorizationHeader(string realm, string url, string callback, HttpMethodType type, Consumer consumer, TokenBase token, string verifier, IEnumerable<Parameter> args)
        {
            // Timestamp and nonce are created once here, and this same list feeds both the header
            // text and the signature; generating them again for the signature would make the two
            // disagree.
            List<Parameter> oauthParams = new List<Parameter>
            {
                new Parameter { Key = "oauth_consumer_key", Value = consumer.ConsumerKey },
                new Parameter { Key = "oauth_signature_method", Value = "HMAC-SHA1" },
                new Parameter { Key = "oauth_timestamp", Value = GetTimeStamp() },
                new Parameter { Key = "oauth_nonce", Value = GetNonce() },
                new Parameter { Key = "oauth_version", Value = "1.0" }
            };
            if (!string.IsNullOrEmpty(callback))
            {
                oauthParams.Add(new Parameter { Key = "oauth_callback", Value = callback });
            }
            if (token != null)
            {
                oauthParams.Add(new Parameter { Key = "oauth_token", Value = token.Token });
            }
            if (!string.IsNullOrEmpty(verifier))
            {
                oauthParams.Add(new Parameter { Key = "oauth_verifier", Value = verifier });
            }

            StringBuilder header = new StringBuilder("OAuth ");
            // Arguments in args are signed but not written into the header. The result looks like
            // OAuth
            // oauth_consumer_key="k",oauth_signature_method="HMAC-SHA1",...,oauth_signature="...".
            header.Append(string.Join(",", oauthParams.Select(p => p.Key + "=\"" + p.Value + "\"").ToArray()));
            header.Append(",oauth_signature=\"" + GenerateSignature(consumer, token, type, url, oauthParams, args) + "\"");
            return header.ToString();
        }

        private static string GenerateSignature(Consumer c, TokenBase token, HttpMethodType type, string url, IEnumerable<Parameter> oAuthParameters, IEnumerable<Parameter> parameters)
        {
            // The key is the encoded consumer secret, an ampersand, then the encoded token secret;
            // without a token it ends in a bare ampersand.
            string signingKey = StringExtension.OAuthPercentEncode(c.ConsumerSecret) + "&" + (token == null ? string.Empty : StringExtension.OAuthPercentEncode(token.TokenSecret));

            string method;
            switch (type)
            {
                case HttpMethodType.Get:
                    method = "GET";
                    break;
                case HttpMethodType.Post:
                    method = "POST";
                    break;
                // Any other method type leaves method null, which string concatenation treats as
                // empty, so the base string then starts with the ampersand.
                default:
                    method = null;
                    break;
            }

            string encodedUrl = StringExtension.OAuthPercentEncode(url);
            // Union drops duplicates as judged by Parameter's equality and throws if args is null.
            // Everything is then sorted by key, and by value for equal keys; keys are joined as
            // given while values are encoded. Example: a=1, oauth_nonce=x, b=2 become
            // a=1&b=2&oauth_nonce=x.
            IEnumerable<Parameter> allParams = oAuthParameters.Union(parameters);
            IEnumerable<string> pairs = allParams
                .OrderBy(p => p.Key)
                .ThenBy(p => p.Value)
                .Select(p => p.Key + "=" + StringExtension.OAuthPercentEncode(p.Value));
            string normalized = string.Join("&", pairs.ToArray());
            // The normalized string is encoded once more as a whole, giving POST&<encoded
            // url>&<encoded normalized string>.
            string baseString = method + "&" + encodedUrl + "&" + StringExtension.OAuthPercentEncode(normalized);

            byte[] hash;
            using (HMACSHA1 hmac = new HMACSHA1())
            {
                hmac.Key = Encoding.ASCII.GetBytes(signingKey);
                hash = hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString));
            }
            // Base64 output can contain +, / and =, so it is percent-encoded before it goes inside
            // the quoted header value.
            return StringExtension.OAuthPercentEncode(Convert.ToBase64String(hash));
        }
    }
}

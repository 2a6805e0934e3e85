/*
 * Holds an application's consumer key and secret, set once through the internal constructor and
 * read-only from outside because both setters are private.
 */
using System;

namespace T163.Open.Api.Model
{
    /// <summary>
    /// OAuth消费者信息（应用的Key和Secret）
    /// </summary>
    class Consumer
    {
        internal Consumer(String consumerKey, String consumerSecret)
        {
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
        }
        public string ConsumerKey
        {
            get;
            private set;
        }
        public string ConsumerSecret
        {
            get;
            private set;
        }
    }
}

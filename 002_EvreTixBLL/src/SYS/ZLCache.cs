/*
 * Keeps logged-in admins and users in two process-wide concurrent dictionaries keyed by session
 * ID. Entries are shared by all requests and last as long as the process.
 */
using System.Collections.Concurrent;
using EvreTix.Model;

namespace EvreTix.BLL.SYS
{
    /// <summary>
    /// 按会话ID缓存已登录的管理员与用户
    /// </summary>
    public static class ZLCache
    {
        private static readonly ConcurrentDictionary<string, M_AdminInfo> admins = new ConcurrentDictionary<string, M_AdminInfo>();
        private static readonly ConcurrentDictionary<string, M_UserInfo> users = new ConcurrentDictionary<string, M_UserInfo>();

        /// <summary>
        /// 会话对应的管理员,无则返回null
        /// </summary>
        public static M_AdminInfo AdminGet(string sessionId)
        {
            M_AdminInfo admin;
            // An empty or null session ID returns null before the lookup, because the dictionary
            // rejects a null key.
            if (string.IsNullOrEmpty(sessionId) || !admins.TryGetValue(sessionId, out admin)) { return null; }
            return admin;
        }
        /// <summary>
        /// 会话对应的用户,无则返回null
        /// </summary>
        public static M_UserInfo GetUser(string sessionId)
        {
            M_UserInfo user;
            if (string.IsNullOrEmpty(sessionId) || !users.TryGetValue(sessionId, out user)) { return null; }
            return user;
        }
        /// <summary>
        /// 登录成功后记下会话的用户
        /// </summary>
        public static void SetUser(string sessionId, M_UserInfo user)
        {
            // Indexer assignment adds or replaces, so logging in again in the same session
            // overwrites the earlier user.
            users[sessionId] = user;
        }
    }
}

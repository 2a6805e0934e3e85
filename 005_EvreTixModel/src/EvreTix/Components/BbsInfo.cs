/*
 * Holds forum-wide settings as a flat set of properties: names and URLs, meta tags, timing values,
 * theme and cache settings, cookie scope and on/off switches. Each property is a plain get/set
 * pair over its own private field. There is no validation, no default beyond the CLR ones and no
 * link between fields, so whatever fills an instance must set each one itself. The class is marked
 * [Serializable], so binary serialization copies the private m_ fields rather than going through
 * the properties.
 */
using System;
namespace EvreTix.Components
{
    /// <summary>
    /// 论坛信息 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class BbsInfo
    {
        /// <summary>
        /// String fields here have no initializer and so start as null, not string.Empty; an
        /// instance whose values were never assigned returns null from ForumName, ForumUrl and the
        /// rest.
        /// </summary>
        private string m_ForumName;
        public string ForumName
        {
            get { return m_ForumName; }
            set { m_ForumName = value; }
        }
        private string m_ForumUrl;
        public string ForumUrl
        {
            get { return m_ForumUrl; }
            set { m_ForumUrl = value; }
        }
        private string m_AdminEmail;
        public string AdminEmail
        {
            get { return m_AdminEmail; }
            set { m_AdminEmail = value; }
        }
        private string m_CompanyName;
        public string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }
        private string m_CompanyUrl;
        public string CompanyUrl
        {
            get { return m_CompanyUrl; }
            set { m_CompanyUrl = value; }
        }
        private string m_MetaDescription;
        public string MetaDescription
        {
            get { return m_MetaDescription; }
            set { m_MetaDescription = value; }
        }
        private string m_MetaKeywords;
        public string MetaKeywords
        {
            get { return m_MetaKeywords; }
            set { m_MetaKeywords = value; }
        }
        /// <summary>
        /// A DateTime field that is never assigned reads back as DateTime.MinValue, the value-type
        /// default, because no initializer is given.
        /// </summary>
        private DateTime m_UserOnlineTime;
        public DateTime UserOnlineTime
        {
            get { return m_UserOnlineTime; }
            set { m_UserOnlineTime = value; }
        }
        private DateTime m_ScriptOverTime;
        public DateTime ScriptOverTime
        {
            get { return m_ScriptOverTime; }
            set { m_ScriptOverTime = value; }
        }
        private string m_ThemeSet;
        public string ThemeSet
        {
            get { return m_ThemeSet; }
            set { m_ThemeSet = value; }
        }
        private string m_SiteCache;
        public string SiteCache
        {
            get { return m_SiteCache; }
            set { m_SiteCache = value; }
        }
        private DateTime m_CacheUpdate;
        public DateTime CacheUpdate
        {
            get { return m_CacheUpdate; }
            set { m_CacheUpdate = value; }
        }
        private string m_CookiesPath;
        public string CookiesPath
        {
            get { return m_CookiesPath; }
            set { m_CookiesPath = value; }
        }
        private string m_CookiesDomain;
        public string CookiesDomain
        {
            get { return m_CookiesDomain; }
            set { m_CookiesDomain = value; }
        }
        /// <summary>
        /// ForumState and BBSClosed are stored independently; setting one does not change the
        /// other.
        /// </summary>
        private bool m_ForumState;
        public bool ForumState
        {
            get { return m_ForumState; }
            set { m_ForumState = value; }
        }
        private string m_BBSClosed;
        public string BBSClosed
        {
            get { return m_BBSClosed; }
            set { m_BBSClosed = value; }
        }
        /// <summary>
        /// AddHttp defaults to false and is only stored here; nothing in this class rewrites
        /// ForumUrl or CompanyUrl from it.
        /// </summary>
        private bool m_AddHttp;
        public bool AddHttp
        {
            get { return m_AddHttp; }
            set { m_AddHttp = value; }
        }
    }
}

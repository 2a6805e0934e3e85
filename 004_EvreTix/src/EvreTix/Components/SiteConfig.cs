/*
 * Holds the site name, URL, management directory and member domain in static objects that Load
 * fills from the SiteConfig configuration section. Until Load runs, the getters return default
 * objects whose strings are empty. Load builds fresh SiteInfo and SiteOption instances and then
 * swaps them in, so callers that kept an earlier reference still see the old values.
 */
using Microsoft.Extensions.Configuration;

namespace EvreTix.Components
{
    /// <summary>
    /// 站点配置, 程序启动时由 Load 从配置的 "SiteConfig" 节读入
    /// </summary>
    public static class SiteConfig
    {
        private static SiteInfo siteInfo = new SiteInfo();
        private static SiteOption siteOption = new SiteOption();

        /// <summary>
        /// 站点信息
        /// </summary>
        public static SiteInfo SiteInfo
        {
            get { return siteInfo; }
        }
        /// <summary>
        /// 站点选项
        /// </summary>
        public static SiteOption SiteOption
        {
            get { return siteOption; }
        }
        /// <summary>
        /// 从配置读入 SiteConfig:SiteInfo 与 SiteConfig:SiteOption, 缺少的项为空字符串
        /// </summary>
        public static void Load(IConfiguration configuration)
        {
            // A missing section still comes back as an empty section, so each lookup below yields
            // null and falls back to an empty string.
            IConfigurationSection section = configuration.GetSection("SiteConfig");
            SiteInfo info = new SiteInfo();
            // Keys are colon paths inside the section, so this reads SiteConfig:SiteInfo:SiteName
            // from the configuration.
            info.SiteName = section["SiteInfo:SiteName"] ?? "";
            info.SiteUrl = section["SiteInfo:SiteUrl"] ?? "";
            SiteOption option = new SiteOption();
            option.ManageDir = section["SiteOption:ManageDir"] ?? "";
            option.freedomain = section["SiteOption:freedomain"] ?? "";
            siteInfo = info;
            siteOption = option;
        }
    }

    /// <summary>
    /// 站点信息
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// The backing fields start empty, so these properties are not null unless null is
        /// assigned.
        /// </summary>
        private string m_SiteName = "";
        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName
        {
            get { return m_SiteName; }
            set { m_SiteName = value; }
        }
        private string m_SiteUrl = "";
        /// <summary>
        /// 站点地址
        /// </summary>
        public string SiteUrl
        {
            get { return m_SiteUrl; }
            set { m_SiteUrl = value; }
        }
    }

    /// <summary>
    /// 站点选项
    /// </summary>
    public class SiteOption
    {
        private string m_ManageDir = "";
        /// <summary>
        /// 后台管理目录
        /// </summary>
        public string ManageDir
        {
            get { return m_ManageDir; }
            set { m_ManageDir = value; }
        }
        private string m_freedomain = "";
        /// <summary>
        /// 会员免费二级域名的主域名, 为空时不生成会员域名规则
        /// </summary>
        public string freedomain
        {
            get { return m_freedomain; }
            set { m_freedomain = value; }
        }
    }
}

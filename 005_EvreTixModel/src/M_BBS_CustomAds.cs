/*
 * Carries one custom forum advertisement: its order, enabled flag, type, title, style, active time
 * window, range IDs, HTML body and placement code. The eleven-argument constructor sets every
 * field in one step. BBS_CustomAdsList returns the matching property names in the same order as
 * those parameters, so code that pairs names with values by position must keep both in step. Flags
 * and codes are plain ints with no range checks.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_CustomAds:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_CustomAds
	{
        public M_BBS_CustomAds()
        { }

        #region 字段声明
        /// <summary>
        /// Assigns each argument straight to its field without checks; a null Title,
        /// RunningRangeIDs or HtmlString replaces the String.Empty default.
        /// </summary>
        public M_BBS_CustomAds(int AdsID, int DisplayOrder, int IsUse, int TypeID, string Title, int StyleID, DateTime BeginTime, DateTime EndTime, string RunningRangeIDs, string HtmlString,int Location)
		{
			m_AdsID=AdsID;
			m_DisplayOrder=DisplayOrder;
			m_IsUse=IsUse;
			m_TypeID=TypeID;
			m_Title=Title;
			m_StyleID=StyleID;
			m_BeginTime=BeginTime;
			m_EndTime=EndTime;
			m_RunningRangeIDs=RunningRangeIDs;
			m_HtmlString=HtmlString;
            m_Location = Location;
		}
		/// <summary>
		/// Lists eleven names, one per property, in constructor parameter order, and returns a new
		/// array on each call.
		/// </summary>
		public string[] BBS_CustomAdsList()
		{
			string[] BBS_CustomAdsString = {"AdsID","DisplayOrder","IsUse","TypeID","Title","StyleID","BeginTime","EndTime","RunningRangeIDs","HtmlString","Location"};
			return BBS_CustomAdsString;
		}
		

        /// <summary>
        /// ID
        /// </summary>
        private int m_AdsID;
        public int AdsID
        {
            set { m_AdsID = value; }
            get { return m_AdsID; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private int m_DisplayOrder;
        public int DisplayOrder
        {
            set { m_DisplayOrder = value; }
            get { return m_DisplayOrder; }
        }
        /// <summary>
        /// 启用
        /// </summary>
        private int m_IsUse;
        /// <summary>
        /// Stored as an int rather than a bool, so the setter does not limit it to 0 or 1 and any
        /// value passes through.
        /// </summary>
        public int IsUse
        {
            set { m_IsUse = value; }
            get { return m_IsUse; }
        }
        /// <summary>
        /// 类型ID
        /// </summary>
        private int m_TypeID;
        public int TypeID
        {
            set { m_TypeID = value; }
            get { return m_TypeID; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        private string m_Title=String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        /// <summary>
        /// 样式ID
        /// </summary>
        private int m_StyleID;
        public int StyleID
        {
            set { m_StyleID = value; }
            get { return m_StyleID; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime m_BeginTime;
        /// <summary>
        /// BeginTime and EndTime default to DateTime.MinValue on an empty instance, and nothing
        /// here checks that BeginTime comes before EndTime.
        /// </summary>
        public DateTime BeginTime
        {
            set { m_BeginTime = value; }
            get { return m_BeginTime; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime m_EndTime;
        public DateTime EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }
        /// <summary>
        /// 运行范围
        /// </summary>
        private string m_RunningRangeIDs=String.Empty;
        public string RunningRangeIDs
        {
            set { m_RunningRangeIDs = value; }
            get { return m_RunningRangeIDs; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        private string m_HtmlString=String.Empty;
        public string HtmlString
        {
            set { m_HtmlString = value; }
            get { return m_HtmlString; }
        }
        /// <summary>
        /// 0:全部 1指定版块 2指定社区 3指定首页
        /// </summary>
        private int m_Location;
        /// <summary>
        /// Any int is accepted; the codes 0 to 3 in the comment above are not enforced, so an
        /// out-of-range value such as 7 is stored as given.
        /// </summary>
        public int Location
        {
            set { m_Location = value; }
            get { return m_Location; }
        }

        #endregion 字段声明
    }
}

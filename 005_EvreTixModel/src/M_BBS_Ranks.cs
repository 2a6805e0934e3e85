/*
 * Describes one forum rank level: its ID, the role group it belongs to, its display name and the
 * post count tied to it. The four-argument constructor fills these, and BBS_RanksList returns the
 * matching names in parameter order.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 级别配置:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_Ranks
    {
        public M_BBS_Ranks()
        { }

        #region Model
        /// <summary>
        /// Sets all four fields without checks, so RankName can be set to null here.
        /// </summary>
        public M_BBS_Ranks(int RankID, int RoleID, string RankName, int PostingCountMin)
        {
            m_RankID = RankID;
            m_RoleID = RoleID;
            m_RankName = RankName;
            m_PostingCountMin = PostingCountMin;
        }
        /// <summary>
        /// Builds a new four-name array on each call.
        /// </summary>
        public string[] BBS_RanksList()
        {
            string[] BBS_RanksString = { "RankID", "RoleID", "RankName", "PostingCountMin" };
            return BBS_RanksString;
        }

        
        /// <summary>
        /// 级别ID
        /// </summary>
        private int m_RankID;
        public int RankID
        {
            set { m_RankID = value; }
            get { return m_RankID; }
        }
        /// <summary>
        /// 身份组
        /// </summary>
        private int m_RoleID;
        public int RoleID
        {
            set { m_RoleID = value; }
            get { return m_RoleID; }
        }
        /// <summary>
        /// 级别名称
        /// </summary>
        private string m_RankName = String.Empty;
        public string RankName
        {
            set { m_RankName = value; }
            get { return m_RankName; }
        }
        /// <summary>
        /// 发贴数
        /// </summary>
        private int m_PostingCountMin;
        /// <summary>
        /// Holds the post count for this rank as a bare int; this class does not compare ranks or
        /// reject negative values.
        /// </summary>
        public int PostingCountMin
        {
            set { m_PostingCountMin = value; }
            get { return m_PostingCountMin; }
        }
        #endregion Model
    }
}

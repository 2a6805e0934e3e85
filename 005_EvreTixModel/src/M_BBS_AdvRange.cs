/*
 * Represents one ad placement range as an integer ID and a name. It has a parameterless
 * constructor, a two-value constructor and a method that lists the property names.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 广告投放范围 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class M_BBS_AdvRange
    {
        public M_BBS_AdvRange()
        { }
        #region Model
        private int m_AdvRangeID;
        /// <summary>
        /// m_AdvRangeName starts as string.Empty, so a default-constructed instance returns an
        /// empty name rather than null; the two-argument constructor can still store null.
        /// </summary>
        private string m_AdvRangeName = string.Empty;
        public int AdvRangeID
        {
            set { m_AdvRangeID = value; }
            get { return m_AdvRangeID; }
        }
        /// <summary>
        /// 投放范围名称
        /// </summary>
        public string AdvRangeName
        {
            set { m_AdvRangeName = value; }
            get { return m_AdvRangeName; }
        }

        #endregion Model
        /// <summary>
        /// 构造函数
        /// </summary>
        public M_BBS_AdvRange(int AdvRangeID, string AdvRangeName)
        {
            this.m_AdvRangeID = AdvRangeID;
            this.m_AdvRangeName = AdvRangeName;
        }

        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBS_AdvRangeList()
        {
            string[] aryList = { "AdvRangeID", "AdvRangeName" };
            return aryList;
        }
    }
}

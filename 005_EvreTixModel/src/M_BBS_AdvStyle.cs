/*
 * Holds one ad style record as a serializable ID and name pair. It can be built empty and filled
 * through its properties, or filled at once by the two-argument constructor. BBS_AdvStyleList
 * returns the column names in the same order as that constructor's parameters.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_AdvStyle:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_AdvStyle
    {
        public M_BBS_AdvStyle()
        { }

        #region 字段声明
        public M_BBS_AdvStyle(int AdvStyleID, string AdvStyleName)
        {
            m_AdvStyleID = AdvStyleID;
            m_AdvStyleName = AdvStyleName;
        }
        /// <summary>
        /// Builds a fresh array on each call, so a caller that edits the result does not change
        /// later results.
        /// </summary>
        public string[] BBS_AdvStyleList()
        {
            string[] BBS_AdvStyleString = { "AdvStyleID", "AdvStyleName" };
            return BBS_AdvStyleString;
        }

        /// <summary>
        /// ID
        /// </summary>
        private int m_AdvStyleID;
        public int AdvStyleID
        {
            set { m_AdvStyleID = value; }
            get { return m_AdvStyleID; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        private string m_AdvStyleName = String.Empty;
        public string AdvStyleName
        {
            set { m_AdvStyleName = value; }
            get { return m_AdvStyleName; }
        }
        #endregion 字段声明
    }
}

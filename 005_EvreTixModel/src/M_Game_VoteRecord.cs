/*
 * Records one vote entry: a record ID, Mid, Vid, the voting user, free-text content, the chosen
 * option as a string, and the time. The fields have no access modifier and are therefore private
 * by default, and each public property wraps one of them.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 投票退票详情 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class M_Game_VoteRecord
    {
        #region 私有变量
        int m_Rid;
        int m_Mid;
        int m_Vid;
        int m_UserID;
        string m_RContent;
        string m_SelectOption;
        DateTime m_RTime;
        #endregion

        #region 公共属性
        public int Rid
        {
            get { return m_Rid; }
            set { m_Rid = value; }
        }
        public int Vid
        {
            get { return m_Vid; }
            set { m_Vid = value; }
        }
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        public string RContent
        {
            get { return m_RContent; }
            set { m_RContent = value; }
        }
        /// <summary>
        /// SelectOption is kept as one string and this class does not parse it, so any multi-option
        /// format is handled by the caller.
        /// </summary>
        public string SelectOption
        {
            get { return m_SelectOption; }
            set { m_SelectOption = value; }
        }
        public int Mid
        {
            get { return m_Mid; }
            set { m_Mid = value; }
        }
        public DateTime RTime
        {
            get { return m_RTime; }
            set { m_RTime = value; }
        }
        #endregion
    }
}

/*
 * Describes one item with an ID, name, user group, template, image, a money value held as text, a
 * creation time and an expiry time. It has no Serializable attribute and is filled property by
 * property after the parameterless constructor. Strings are null and both times are
 * DateTime.MinValue until set.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_SpaceDress:实体类(属性说明自动提取数据库字段的变更信息)
    /// </summary>
    public class M_Game_SpaceDress
    {
        #region 构造函数
        public M_Game_SpaceDress()
        { }
        #endregion
        
        private int m_Did;
        public int Did
        {
            get { return m_Did; }
            set { m_Did = value; }
        }

        private string m_Dname;
        public string Dname
        {
            get { return m_Dname; }
            set { m_Dname = value; }
        }

        private int m_DUserGroup;
        public int DUserGroup
        {
            get { return m_DUserGroup; }
            set { m_DUserGroup = value; }
        }

        private string m_DTemplate;
        public string DTemplate
        {
            get { return m_DTemplate; }
            set { m_DTemplate = value; }
        }

        private string m_Dimg;
        public string Dimg
        {
            get { return m_Dimg; }
            set { m_Dimg = value; }
        }

        /// <summary>
        /// The amount is a string, so any arithmetic must parse it first, and the setter accepts
        /// text that is not a number.
        /// </summary>
        private string m_Dmoney;
        public string Dmoney
        {
            get { return m_Dmoney; }
            set { m_Dmoney = value; }
        }

        private DateTime m_Datetime;
        public DateTime Datetime
        {
            get { return m_Datetime; }
            set { m_Datetime = value; }
        }

        /// <summary>
        /// Nothing here checks that ExTime falls after Datetime.
        /// </summary>
        private DateTime m_ExTime;
        public DateTime ExTime
        {
            get { return m_ExTime; }
            set { m_ExTime = value; }
        }
    }
}

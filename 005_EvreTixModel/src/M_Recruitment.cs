/*
 * Holds one record as data. It has an integer id and integer TechID, CourseID, ClassID and
 * EnrolllistID values; string fields for Studioname, PriorUserName, LogPassWord, Tel, Addinfo,
 * CradNo and Remark; and two timestamps. Every property stores and returns its value as given,
 * with no trimming, length limit or format check.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Recruitment
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Studioname = String.Empty;
        public string Studioname
        {
            set { m_Studioname = value; }
            get { return m_Studioname; }
        }
        private string m_PriorUserName = String.Empty;
        public string PriorUserName
        {
            set { m_PriorUserName = value; }
            get { return m_PriorUserName; }
        }
        private string m_LogPassWord = String.Empty;
        public string LogPassWord
        {
            set { m_LogPassWord = value; }
            get { return m_LogPassWord; }
        }
        private int m_TechID;
        public int TechID
        {
            set { m_TechID = value; }
            get { return m_TechID; }
        }
        private int m_CourseID;
        public int CourseID
        {
            set { m_CourseID = value; }
            get { return m_CourseID; }
        }
        private int m_ClassID;
        public int ClassID
        {
            set { m_ClassID = value; }
            get { return m_ClassID; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// Tel and CradNo are strings, so leading zeros and separators are kept exactly as
        /// assigned. For example, "0123" stays "0123", where an int would hold 123.
        /// </summary>
        private string m_Tel = String.Empty;
        public string Tel
        {
            set { m_Tel = value; }
            get { return m_Tel; }
        }
        private string m_Addinfo = String.Empty;
        public string Addinfo
        {
            set { m_Addinfo = value; }
            get { return m_Addinfo; }
        }
        private string m_CradNo = String.Empty;
        public string CradNo
        {
            set { m_CradNo = value; }
            get { return m_CradNo; }
        }
        /// <summary>
        /// WriteTime and AddTime default to DateTime.MinValue, and no rule orders them.
        /// </summary>
        private DateTime m_WriteTime;
        public DateTime WriteTime
        {
            set { m_WriteTime = value; }
            get { return m_WriteTime; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// EnrolllistID reads 0 until it is set. Since 0 is also a legal int value, this class
        /// cannot tell an unset reference from one set to 0.
        /// </summary>
        private int m_EnrolllistID;
        public int EnrolllistID
        {
            set { m_EnrolllistID = value; }
            get { return m_EnrolllistID; }
        }
    }
}

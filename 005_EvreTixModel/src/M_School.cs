/*
 * Holds eight values of one record, four strings, three ints and one DateTime, each behind a
 * get/set property that keeps exactly what it is given. The class does no lookups, so Country and
 * Province are free text that nothing here checks against each other or against any list.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_School
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_SchoolName = String.Empty;
        public string SchoolName
        {
            set { m_SchoolName = value; }
            get { return m_SchoolName; }
        }
        private string m_Country = String.Empty;
        public string Country
        {
            set { m_Country = value; }
            get { return m_Country; }
        }
        private string m_Province = String.Empty;
        public string Province
        {
            set { m_Province = value; }
            get { return m_Province; }
        }
        /// <summary>
        /// SchoolType and Visage are ints stored without range checks, starting at 0.
        /// </summary>
        private int m_SchoolType;
        public int SchoolType
        {
            set { m_SchoolType = value; }
            get { return m_SchoolType; }
        }
        private int m_Visage;
        public int Visage
        {
            set { m_Visage = value; }
            get { return m_Visage; }
        }
        /// <summary>
        /// Addtime is not set on construction and reads DateTime.MinValue until a caller assigns
        /// it.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private string m_SchoolInfo = String.Empty;
        public string SchoolInfo
        {
            set { m_SchoolInfo = value; }
            get { return m_SchoolInfo; }
        }
    }
}

/*
 * Serializable holder of two integers (Count and Id) and five strings (Name, Type, Url, Content
 * and Classid); each property maps directly onto its private field with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_WapNoverNVedio
    {
        /// <summary>
        /// Count and Id start at zero until they are set.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        /// <summary>
        /// All five string fields start as String.Empty, so reads on a new instance never return
        /// null, though any setter can still store null.
        /// </summary>
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// Classid is typed as a string, so any text is accepted, not only numbers.
        /// </summary>
        private string m_Classid = String.Empty;
        public string Classid
        {
            set { m_Classid = value; }
            get { return m_Classid; }
        }
    }
}

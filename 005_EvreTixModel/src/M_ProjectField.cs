/*
 * Holds one project field as plain data: two integer keys and four text values. Each sits behind a
 * get/set property with no checks, so callers can fill and read them in any order.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ProjectField
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_ProjectID;
        public int ProjectID
        {
            set { m_ProjectID = value; }
            get { return m_ProjectID; }
        }
        /// <summary>
        /// The text fields start as String.Empty, so a new instance reads back empty strings rather
        /// than null. A setter still stores null if it is given one.
        /// </summary>
        private string m_FieldName = String.Empty;
        public string FieldName
        {
            set { m_FieldName = value; }
            get { return m_FieldName; }
        }
        private string m_Alias = String.Empty;
        public string Alias
        {
            set { m_Alias = value; }
            get { return m_Alias; }
        }
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private string m_FieldValue = String.Empty;
        public string FieldValue
        {
            set { m_FieldValue = value; }
            get { return m_FieldValue; }
        }
    }
}

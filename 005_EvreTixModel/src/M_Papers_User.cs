/*
 * Holds five values for one record: Count, Id and P_type as ints and P_name and P_User as strings,
 * each stored without checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Papers_User
    {
        /// <summary>
        /// Count is an ordinary settable property placed beside the row fields, and nothing here
        /// computes it.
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
        private string m_P_name = String.Empty;
        public string P_name
        {
            set { m_P_name = value; }
            get { return m_P_name; }
        }
        private int m_P_type;
        public int P_type
        {
            set { m_P_type = value; }
            get { return m_P_type; }
        }
        /// <summary>
        /// P_User is a string while Id is an int, so no numeric conversion happens on assignment.
        /// </summary>
        private string m_P_User = String.Empty;
        public string P_User
        {
            set { m_P_User = value; }
            get { return m_P_User; }
        }
    }
}

/*
 * Links two int ids with a DateTime as read/write properties. The values are not checked or
 * computed, and the Serializable mark writes the private fields by name.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserFave
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        /// <summary>
        /// UserLookId is independent of Userid, so the class allows both to hold the same value.
        /// </summary>
        private int m_UserLookId;
        public int UserLookId
        {
            set { m_UserLookId = value; }
            get { return m_UserLookId; }
        }
        private DateTime m_DataTime;
        public DateTime DataTime
        {
            set { m_DataTime = value; }
            get { return m_DataTime; }
        }
    }
}

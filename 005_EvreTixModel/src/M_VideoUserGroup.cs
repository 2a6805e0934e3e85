/*
 * Holds two ints, one string and one DateTime in a serializable object whose properties only
 * forward to private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoUserGroup
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// GroupName starts as String.Empty; assigning null stores null.
        /// </summary>
        private string m_GroupName = String.Empty;
        public string GroupName
        {
            set { m_GroupName = value; }
            get { return m_GroupName; }
        }
        /// <summary>
        /// AddTime defaults to DateTime.MinValue.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}

/*
 * Holds an int ID, a UserGroupName string that starts as String.Empty, and an owning int UserID.
 * All three are plain read/write properties with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserGroup
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_UserGroupName = String.Empty;
        public string UserGroupName
        {
            set { m_UserGroupName = value; }
            get { return m_UserGroupName; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
    }
}

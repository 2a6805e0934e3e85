/*
 * Pairs an int UserID with a UserFace string that starts as String.Empty. Both properties only
 * read and write their backing fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Uinfo
    {
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserFace = String.Empty;
        public string UserFace
        {
            set { m_UserFace = value; }
            get { return m_UserFace; }
        }
    }
}

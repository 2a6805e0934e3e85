/*
 * Holds one serializable text record tied to ExChangeID and UserID, both 0 until set, with
 * TContent starting as an empty string rather than null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ChangeTalk
    {
        private int m_ExChangeID;
        public int ExChangeID
        {
            set { m_ExChangeID = value; }
            get { return m_ExChangeID; }
        }
        private string m_TContent = String.Empty;
        public string TContent
        {
            set { m_TContent = value; }
            get { return m_TContent; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
    }
}

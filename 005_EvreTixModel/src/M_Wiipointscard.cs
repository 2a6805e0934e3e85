/*
 * Serializable holder of integers ID, UserID and WiipoinNum, a string Wiipoincry and a WiipoinTime
 * timestamp, each exposed through a plain get/set property over its own private field.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Wiipointscard
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// Wiipoincry starts as String.Empty, and WiipoinTime below has no initializer, so it
        /// defaults to DateTime.MinValue.
        /// </summary>
        private string m_Wiipoincry = String.Empty;
        public string Wiipoincry
        {
            set { m_Wiipoincry = value; }
            get { return m_Wiipoincry; }
        }
        private int m_WiipoinNum;
        public int WiipoinNum
        {
            set { m_WiipoinNum = value; }
            get { return m_WiipoinNum; }
        }
        private DateTime m_WiipoinTime;
        public DateTime WiipoinTime
        {
            set { m_WiipoinTime = value; }
            get { return m_WiipoinTime; }
        }
    }
}

using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_WX_APPID
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_APPID;
        public int APPID
        {
            set { m_APPID = value; }
            get { return m_APPID; }
        }
        private string m_Secret = String.Empty;
        public string Secret
        {
            set { m_Secret = value; }
            get { return m_Secret; }
        }
        private int m_Pay_AccountID;
        public int Pay_AccountID
        {
            set { m_Pay_AccountID = value; }
            get { return m_Pay_AccountID; }
        }
        private string m_Pay_Key = String.Empty;
        public string Pay_Key
        {
            set { m_Pay_Key = value; }
            get { return m_Pay_Key; }
        }
        private int m_ZType;
        public int ZType
        {
            set { m_ZType = value; }
            get { return m_ZType; }
        }
        private int m_Pay_APPID;
        public int Pay_APPID
        {
            set { m_Pay_APPID = value; }
            get { return m_Pay_APPID; }
        }
    }
}

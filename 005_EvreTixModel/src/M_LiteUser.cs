using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_LiteUser
    {
        private int m_openid;
        public int openid
        {
            set { m_openid = value; }
            get { return m_openid; }
        }
        private int m_userId;
        public int userId
        {
            set { m_userId = value; }
            get { return m_userId; }
        }
        private string m_userName = String.Empty;
        public string userName
        {
            set { m_userName = value; }
            get { return m_userName; }
        }
    }
}

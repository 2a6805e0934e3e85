/*
 * Records one login as a serializable object holding a row ID, a UserID, a Gid and the login time,
 * each behind a property that stores and returns it unchanged. The four-argument constructor and
 * Game_LastLoginList use the same order: ID, UserID, Gid, LoginTime.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_Game_LastLogin
    {
        private int m_ID;
        private int m_UserID;
        private int m_Gid;
        /// <summary>
        /// LoginTime is DateTime.MinValue until assigned, so a default instance sorts before every
        /// real login.
        /// </summary>
        private DateTime m_LoginTime;

        public M_Game_LastLogin()
        {
        }

        public M_Game_LastLogin(int ID, int UserID, int Gid, DateTime LoginTime)
        {
            this.m_ID = ID;
            this.m_UserID = UserID;
            this.m_Gid = Gid;
            this.m_LoginTime = LoginTime;
        }

        /// <summary>
        /// Returns a new array on each call. Index 3 is "LoginTime", the last constructor
        /// parameter, even though its property is declared first.
        /// </summary>
        public string[] Game_LastLoginList()
        {
            string[] strArray = new string[] { "ID", "UserID", "Gid", "LoginTime" };
            return strArray;
        }

        public DateTime LoginTime
        {
            get
            {
                return this.m_LoginTime;
            }
            set
            {
                this.m_LoginTime = value;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        public int UserID
        {
            get
            {
                return this.m_UserID;
            }
            set
            {
                this.m_UserID = value;
            }
        }

        public int Gid
        {
            get
            {
                return this.m_Gid;
            }
            set
            {
                this.m_Gid = value;
            }
        }
    }
}

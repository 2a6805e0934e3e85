/*
 * Keeps six settable values in a serializable object, ID, Shopid, BindSid, Addtime, Userid and
 * SNum, all stored without checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BindFlolar
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Shopid;
        public int Shopid
        {
            set { m_Shopid = value; }
            get { return m_Shopid; }
        }
        /// <summary>
        /// Shopid and BindSid are separate ints, and nothing compares them, so a BindSid equal to
        /// Shopid is accepted.
        /// </summary>
        private int m_BindSid;
        public int BindSid
        {
            set { m_BindSid = value; }
            get { return m_BindSid; }
        }
        /// <summary>
        /// Addtime is not set automatically; it reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private int m_SNum;
        public int SNum
        {
            set { m_SNum = value; }
            get { return m_SNum; }
        }
    }
}

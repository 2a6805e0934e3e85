/*
 * Groups several int identifiers with one DateTime as plain read/write properties. No property
 * derives from or checks another. Every field except addtime is an int starting at 0. The
 * Serializable mark writes the private m_ fields by name.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UnionInfo
    {
        private int m_U_ID;
        public int U_ID
        {
            set { m_U_ID = value; }
            get { return m_U_ID; }
        }
        private int m_ChildID;
        public int ChildID
        {
            set { m_ChildID = value; }
            get { return m_ChildID; }
        }
        private int m_MainID;
        public int MainID
        {
            set { m_MainID = value; }
            get { return m_MainID; }
        }
        private int m_GFID;
        public int GFID
        {
            set { m_GFID = value; }
            get { return m_GFID; }
        }
        private int m_FType;
        public int FType
        {
            set { m_FType = value; }
            get { return m_FType; }
        }
        private int m_ISTYPE;
        public int ISTYPE
        {
            set { m_ISTYPE = value; }
            get { return m_ISTYPE; }
        }
        /// <summary>
        /// The only DateTime in the class, and its name is lower-case. It reads as
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_addtime;
        public DateTime addtime
        {
            set { m_addtime = value; }
            get { return m_addtime; }
        }
        /// <summary>
        /// SID is a separate int from U_ID, ChildID and MainID. Nothing here ties any of them
        /// together.
        /// </summary>
        private int m_SID;
        public int SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
    }
}

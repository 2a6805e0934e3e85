/*
 * Holds four int identifiers together with browserTime and browserNum in a serializable object,
 * and no property is updated by another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Bnum
    {
        private int m_ACid;
        public int ACid
        {
            set { m_ACid = value; }
            get { return m_ACid; }
        }
        private int m_Uid;
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        private int m_Gid;
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        private int m_NodeID;
        public int NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        /// <summary>
        /// browserTime stays DateTime.MinValue until set, and setting it does not change
        /// browserNum.
        /// </summary>
        private DateTime m_browserTime;
        public DateTime browserTime
        {
            set { m_browserTime = value; }
            get { return m_browserTime; }
        }
        /// <summary>
        /// browserNum is a plain stored int; nothing here increments it, and a value past
        /// int.MaxValue cannot be represented.
        /// </summary>
        private int m_browserNum;
        public int browserNum
        {
            set { m_browserNum = value; }
            get { return m_browserNum; }
        }
    }
}

/*
 * Holds twelve values, nine ints, one string and two DateTimes, in a serializable object made only
 * of backing fields and get/set properties. It shares every member name with M_VideoHouseApply and
 * adds IsUse. The two types are not related by inheritance, so moving data between them means
 * copying property by property.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoHouse
    {
        private int m_Rid;
        public int Rid
        {
            set { m_Rid = value; }
            get { return m_Rid; }
        }
        private string m_Rname = String.Empty;
        public string Rname
        {
            set { m_Rname = value; }
            get { return m_Rname; }
        }
        /// <summary>
        /// RMinSize and RMaxSize are stored separately and never compared here, so RMinSize may
        /// hold a larger number than RMaxSize.
        /// </summary>
        private int m_RMinSize;
        public int RMinSize
        {
            set { m_RMinSize = value; }
            get { return m_RMinSize; }
        }
        private int m_RMaxSize;
        public int RMaxSize
        {
            set { m_RMaxSize = value; }
            get { return m_RMaxSize; }
        }
        private int m_Ristrue;
        public int Ristrue
        {
            set { m_Ristrue = value; }
            get { return m_Ristrue; }
        }
        private int m_RJob;
        public int RJob
        {
            set { m_RJob = value; }
            get { return m_RJob; }
        }
        private int m_ComapnyID;
        public int ComapnyID
        {
            set { m_ComapnyID = value; }
            get { return m_ComapnyID; }
        }
        private int m_Expires;
        public int Expires
        {
            set { m_Expires = value; }
            get { return m_Expires; }
        }
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private int m_Rusernum;
        public int Rusernum
        {
            set { m_Rusernum = value; }
            get { return m_Rusernum; }
        }
        private DateTime m_Dredgetime;
        public DateTime Dredgetime
        {
            set { m_Dredgetime = value; }
            get { return m_Dredgetime; }
        }
        /// <summary>
        /// IsUse is the one member M_VideoHouseApply lacks; an instance that never sets it reads 0.
        /// </summary>
        private int m_IsUse;
        public int IsUse
        {
            set { m_IsUse = value; }
            get { return m_IsUse; }
        }
    }
}

/*
 * Keeps seven values, five ints and two DateTimes, as a serializable object. It has no string
 * fields, so every member has a value-type default rather than String.Empty.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VRoom
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_RID;
        public int RID
        {
            set { m_RID = value; }
            get { return m_RID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// ComeTime and ActionTiem are set independently; reading either before it is written gives
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_ComeTime;
        public DateTime ComeTime
        {
            set { m_ComeTime = value; }
            get { return m_ComeTime; }
        }
        private DateTime m_ActionTiem;
        public DateTime ActionTiem
        {
            set { m_ActionTiem = value; }
            get { return m_ActionTiem; }
        }
        /// <summary>
        /// IsOut and Spack are ints, so any value fits.
        /// </summary>
        private int m_IsOut;
        public int IsOut
        {
            set { m_IsOut = value; }
            get { return m_IsOut; }
        }
        private int m_Spack;
        public int Spack
        {
            set { m_Spack = value; }
            get { return m_Spack; }
        }
    }
}

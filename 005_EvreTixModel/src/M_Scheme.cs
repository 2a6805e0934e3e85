/*
 * Holds seven values of one record, three of them DateTime, as serializable properties that pass
 * values straight to private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Scheme
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_SName = String.Empty;
        public string SName
        {
            set { m_SName = value; }
            get { return m_SName; }
        }
        private DateTime m_SStartTime;
        public DateTime SStartTime
        {
            set { m_SStartTime = value; }
            get { return m_SStartTime; }
        }
        /// <summary>
        /// SEndTime is not checked against SStartTime, so an end before the start is stored as
        /// given, and both read DateTime.MinValue on a new instance.
        /// </summary>
        private DateTime m_SEndTime;
        public DateTime SEndTime
        {
            set { m_SEndTime = value; }
            get { return m_SEndTime; }
        }
        /// <summary>
        /// SList is one string, so any list it holds is split and joined by the code that uses this
        /// class, not here.
        /// </summary>
        private string m_SList = String.Empty;
        public string SList
        {
            set { m_SList = value; }
            get { return m_SList; }
        }
        private DateTime m_SAddTime;
        public DateTime SAddTime
        {
            set { m_SAddTime = value; }
            get { return m_SAddTime; }
        }
        private int m_SType;
        public int SType
        {
            set { m_SType = value; }
            get { return m_SType; }
        }
    }
}

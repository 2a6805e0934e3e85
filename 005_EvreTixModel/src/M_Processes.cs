/*
 * Holds seven values for one record: ID, OpjectID, Progress and IsComplete as ints, Name and Info
 * as strings, and CompleteTime. Each is a plain stored value with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Processes
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private string m_Info = String.Empty;
        public string Info
        {
            set { m_Info = value; }
            get { return m_Info; }
        }
        private int m_OpjectID;
        public int OpjectID
        {
            set { m_OpjectID = value; }
            get { return m_OpjectID; }
        }
        /// <summary>
        /// Progress accepts any int, so no upper or lower bound is enforced here.
        /// </summary>
        private int m_Progress;
        public int Progress
        {
            set { m_Progress = value; }
            get { return m_Progress; }
        }
        /// <summary>
        /// IsComplete and CompleteTime are independent, so marking a record complete does not set
        /// the time, and CompleteTime stays DateTime.MinValue until assigned.
        /// </summary>
        private int m_IsComplete;
        public int IsComplete
        {
            set { m_IsComplete = value; }
            get { return m_IsComplete; }
        }
        private DateTime m_CompleteTime;
        public DateTime CompleteTime
        {
            set { m_CompleteTime = value; }
            get { return m_CompleteTime; }
        }
    }
}

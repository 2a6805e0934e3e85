/*
 * Stores one record of five values as properties that pass straight through to private fields,
 * marked [Serializable] so a formatter can write those fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Result
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Result = String.Empty;
        public string Result
        {
            set { m_Result = value; }
            get { return m_Result; }
        }
        /// <summary>
        /// ResultTime reads DateTime.MinValue until assigned, because no timestamp is filled in on
        /// construction.
        /// </summary>
        private DateTime m_ResultTime;
        public DateTime ResultTime
        {
            set { m_ResultTime = value; }
            get { return m_ResultTime; }
        }
        private int m_ProblemID;
        public int ProblemID
        {
            set { m_ProblemID = value; }
            get { return m_ProblemID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
    }
}

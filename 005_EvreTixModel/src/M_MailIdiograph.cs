/*
 * Holds five values of one record as a serializable data holder (ID, Name, AddTime, a bool State
 * and Context text) with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MailIdiograph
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
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// State is a bool, so a fresh instance reads false until it is set, while Context starts
        /// as "".
        /// </summary>
        private bool m_State;
        public bool State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private string m_Context = String.Empty;
        public string Context
        {
            set { m_Context = value; }
            get { return m_Context; }
        }
    }
}

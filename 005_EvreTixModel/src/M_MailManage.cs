/*
 * Holds eight values of one record as a serializable data holder of get/set properties; nothing is
 * validated or derived.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MailManage
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
        /// <summary>
        /// Postfix is stored separately from Email and is not extracted from it, so the two can
        /// disagree unless the caller keeps them in step.
        /// </summary>
        private string m_Postfix = String.Empty;
        public string Postfix
        {
            set { m_Postfix = value; }
            get { return m_Postfix; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private DateTime m_BackMostTime;
        public DateTime BackMostTime
        {
            set { m_BackMostTime = value; }
            get { return m_BackMostTime; }
        }
        /// <summary>
        /// SubscribeToType is free text defaulting to "" and is not parsed here.
        /// </summary>
        private string m_SubscribeToType = String.Empty;
        public string SubscribeToType
        {
            set { m_SubscribeToType = value; }
            get { return m_SubscribeToType; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// State is a bool starting false, and BackMostTime and AddTime both start at
        /// DateTime.MinValue.
        /// </summary>
        private bool m_State;
        public bool State
        {
            set { m_State = value; }
            get { return m_State; }
        }
    }
}

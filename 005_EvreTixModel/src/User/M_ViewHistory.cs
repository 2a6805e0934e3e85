/*
 * Serializable holder of integers ID, InfoId and UserID, a string type and an addtime timestamp,
 * each stored through a plain get/set property.
 */
using System;

namespace EvreTix.Model.User
{
    [Serializable]
    public class M_ViewHistory
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_InfoId;
        public int InfoId
        {
            set { m_InfoId = value; }
            get { return m_InfoId; }
        }
        /// <summary>
        /// The members type and addtime are lowercase, so code that binds by property name must use
        /// this exact casing; type starts as String.Empty and addtime as DateTime.MinValue.
        /// </summary>
        private string m_type = String.Empty;
        public string type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private DateTime m_addtime;
        public DateTime addtime
        {
            set { m_addtime = value; }
            get { return m_addtime; }
        }
    }
}

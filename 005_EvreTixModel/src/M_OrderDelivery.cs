/*
 * Holds five values for one record: the ints ID and UserID, the strings DeName and ModelNum, and
 * AddTime. Each property only stores and returns its field.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_OrderDelivery
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_DeName = String.Empty;
        public string DeName
        {
            set { m_DeName = value; }
            get { return m_DeName; }
        }
        /// <summary>
        /// ModelNum is a string, so its text is kept exactly as given and no numeric check applies.
        /// </summary>
        private string m_ModelNum = String.Empty;
        public string ModelNum
        {
            set { m_ModelNum = value; }
            get { return m_ModelNum; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// AddTime reads DateTime.MinValue until it is set.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}

/*
 * Holds nine values of one record as a serializable data holder, and each property simply stores
 * and returns its own private field. Apart from ID, the property names start in lower case, and
 * lookups by name through reflection are case-sensitive by default.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_GuessBet
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_userName = String.Empty;
        public string userName
        {
            set { m_userName = value; }
            get { return m_userName; }
        }
        /// <summary>
        /// betTime starts as DateTime.MinValue until a caller sets it, and it keeps whatever
        /// DateTime Kind the assigned value carries.
        /// </summary>
        private DateTime m_betTime;
        public DateTime betTime
        {
            set { m_betTime = value; }
            get { return m_betTime; }
        }
        private int m_betGameID;
        public int betGameID
        {
            set { m_betGameID = value; }
            get { return m_betGameID; }
        }
        private int m_betType;
        public int betType
        {
            set { m_betType = value; }
            get { return m_betType; }
        }
        private int m_betTeam;
        public int betTeam
        {
            set { m_betTeam = value; }
            get { return m_betTeam; }
        }
        /// <summary>
        /// betMoney is an int while betWin is a double; nothing here derives betWin from betMoney
        /// or betType, so the caller must assign both.
        /// </summary>
        private int m_betMoney;
        public int betMoney
        {
            set { m_betMoney = value; }
            get { return m_betMoney; }
        }
        private double m_betWin;
        public double betWin
        {
            set { m_betWin = value; }
            get { return m_betWin; }
        }
        private string m_betRemark = String.Empty;
        public string betRemark
        {
            set { m_betRemark = value; }
            get { return m_betRemark; }
        }
    }
}

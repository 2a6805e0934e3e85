/*
 * Holds five ints, four strings and three DateTimes as settable properties of a serializable
 * class; it computes nothing, so every time, score and list value is exactly what a caller
 * assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Examination
    {
        private int m_ExaID;
        public int ExaID
        {
            set { m_ExaID = value; }
            get { return m_ExaID; }
        }
        private string m_StuUserName = String.Empty;
        public string StuUserName
        {
            set { m_StuUserName = value; }
            get { return m_StuUserName; }
        }
        private int m_Stuid;
        public int Stuid
        {
            set { m_Stuid = value; }
            get { return m_Stuid; }
        }
        /// <summary>
        /// Generate, Starttime and Endtime are independent, and no order between them is enforced;
        /// unassigned they read DateTime.MinValue, so Endtime minus Starttime is zero while neither
        /// is set.
        /// </summary>
        private DateTime m_Generate;
        public DateTime Generate
        {
            set { m_Generate = value; }
            get { return m_Generate; }
        }
        private DateTime m_Starttime;
        public DateTime Starttime
        {
            set { m_Starttime = value; }
            get { return m_Starttime; }
        }
        private DateTime m_Endtime;
        public DateTime Endtime
        {
            set { m_Endtime = value; }
            get { return m_Endtime; }
        }
        /// <summary>
        /// Qlist is a single string; this class neither splits it nor counts its entries.
        /// </summary>
        private string m_Qlist = String.Empty;
        public string Qlist
        {
            set { m_Qlist = value; }
            get { return m_Qlist; }
        }
        /// <summary>
        /// Total and Score are separate ints and Score is not capped by Total, so Score 120 with
        /// Total 100 is stored as given.
        /// </summary>
        private int m_Total;
        public int Total
        {
            set { m_Total = value; }
            get { return m_Total; }
        }
        private int m_Score;
        public int Score
        {
            set { m_Score = value; }
            get { return m_Score; }
        }
        private string m_Reviews = String.Empty;
        public string Reviews
        {
            set { m_Reviews = value; }
            get { return m_Reviews; }
        }
        private string m_Examiners = String.Empty;
        public string Examiners
        {
            set { m_Examiners = value; }
            get { return m_Examiners; }
        }
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
    }
}

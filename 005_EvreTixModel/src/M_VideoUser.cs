/*
 * Holds ten values, six ints, one double and three strings, in a serializable object made of
 * private fields and plain properties.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoUser
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Score;
        public int Score
        {
            set { m_Score = value; }
            get { return m_Score; }
        }
        /// <summary>
        /// Experience is the only double among these models, so fractional values such as 12.5 are
        /// kept, whereas Score, an int, holds whole numbers only.
        /// </summary>
        private double m_Experience;
        public double Experience
        {
            set { m_Experience = value; }
            get { return m_Experience; }
        }
        private int m_UserGrade;
        public int UserGrade
        {
            set { m_UserGrade = value; }
            get { return m_UserGrade; }
        }
        private int m_UserFall;
        public int UserFall
        {
            set { m_UserFall = value; }
            get { return m_UserFall; }
        }
        /// <summary>
        /// GradeEndTime is a string rather than a DateTime, so it starts as String.Empty and is
        /// never parsed or compared as a time here.
        /// </summary>
        private string m_GradeEndTime = String.Empty;
        public string GradeEndTime
        {
            set { m_GradeEndTime = value; }
            get { return m_GradeEndTime; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserNum = String.Empty;
        public string UserNum
        {
            set { m_UserNum = value; }
            get { return m_UserNum; }
        }
        private int m_Status;
        public int Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        /// <summary>
        /// LoginKey starts as String.Empty and is stored as given.
        /// </summary>
        private string m_LoginKey = String.Empty;
        public string LoginKey
        {
            set { m_LoginKey = value; }
            get { return m_LoginKey; }
        }
    }
}

/*
 * Holds six ints, three strings and one DateTime as settable properties of a serializable class;
 * no member checks a value or ties it to another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExAnswer
    {
        private int m_AnswerID;
        public int AnswerID
        {
            set { m_AnswerID = value; }
            get { return m_AnswerID; }
        }
        private int m_ExaID;
        public int ExaID
        {
            set { m_ExaID = value; }
            get { return m_ExaID; }
        }
        private int m_Stuid;
        public int Stuid
        {
            set { m_Stuid = value; }
            get { return m_Stuid; }
        }
        private string m_Answer = String.Empty;
        public string Answer
        {
            set { m_Answer = value; }
            get { return m_Answer; }
        }
        /// <summary>
        /// An unassigned AnswerTime reads as DateTime.MinValue.
        /// </summary>
        private DateTime m_AnswerTime;
        public DateTime AnswerTime
        {
            set { m_AnswerTime = value; }
            get { return m_AnswerTime; }
        }
        /// <summary>
        /// Fraction and Scores are separate ints; neither is derived from the other, and because
        /// they are integers they cannot keep fractional points.
        /// </summary>
        private int m_Fraction;
        public int Fraction
        {
            set { m_Fraction = value; }
            get { return m_Fraction; }
        }
        private int m_Scores;
        public int Scores
        {
            set { m_Scores = value; }
            get { return m_Scores; }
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
        /// <summary>
        /// StuName is kept as its own string next to Stuid; nothing here keeps the two consistent.
        /// </summary>
        private string m_StuName = String.Empty;
        public string StuName
        {
            set { m_StuName = value; }
            get { return m_StuName; }
        }
    }
}

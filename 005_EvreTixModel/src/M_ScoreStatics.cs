/*
 * Holds one record of eleven values, five ints, two doubles, three strings and a DateTime, as
 * pass-through properties over private fields. Nothing is computed: the class never adds
 * ProfileScore into Fraction or derives either from Answer, so callers must keep any such
 * relation. It is marked [Serializable], so formatters that use it write the private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ScoreStatics
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_CourseID;
        public int CourseID
        {
            set { m_CourseID = value; }
            get { return m_CourseID; }
        }
        private int m_PID;
        public int PID
        {
            set { m_PID = value; }
            get { return m_PID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// Fraction and ProfileScore are doubles with no range checks, and each starts at 0.0.
        /// </summary>
        private double m_Fraction;
        public double Fraction
        {
            set { m_Fraction = value; }
            get { return m_Fraction; }
        }
        private DateTime m_ExamTime;
        public DateTime ExamTime
        {
            set { m_ExamTime = value; }
            get { return m_ExamTime; }
        }
        private int m_ErrorID;
        public int ErrorID
        {
            set { m_ErrorID = value; }
            get { return m_ErrorID; }
        }
        /// <summary>
        /// QuestionIDs is one string, so any set of ids it carries is stored as raw text and never
        /// split or checked here.
        /// </summary>
        private string m_QuestionIDs = String.Empty;
        public string QuestionIDs
        {
            set { m_QuestionIDs = value; }
            get { return m_QuestionIDs; }
        }
        private string m_Answer = String.Empty;
        public string Answer
        {
            set { m_Answer = value; }
            get { return m_Answer; }
        }
        private double m_ProfileScore;
        public double ProfileScore
        {
            set { m_ProfileScore = value; }
            get { return m_ProfileScore; }
        }
        private string m_GraderWill = String.Empty;
        public string GraderWill
        {
            set { m_GraderWill = value; }
            get { return m_GraderWill; }
        }
    }
}

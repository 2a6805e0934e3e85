/*
 * Holds four ints and three strings as settable properties of a serializable class with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExStudytime
    {
        private int m_StudyID;
        public int StudyID
        {
            set { m_StudyID = value; }
            get { return m_StudyID; }
        }
        private int m_Stuid;
        public int Stuid
        {
            set { m_Stuid = value; }
            get { return m_Stuid; }
        }
        /// <summary>
        /// Course is an int here but a string on M_ExStudent, so one cannot be assigned to the
        /// other without conversion.
        /// </summary>
        private int m_Course;
        public int Course
        {
            set { m_Course = value; }
            get { return m_Course; }
        }
        /// <summary>
        /// Studytime and Resttime are strings, not TimeSpan or DateTime, so no format is enforced,
        /// and any arithmetic on them needs parsing first.
        /// </summary>
        private string m_Studytime = String.Empty;
        public string Studytime
        {
            set { m_Studytime = value; }
            get { return m_Studytime; }
        }
        private string m_Resttime = String.Empty;
        public string Resttime
        {
            set { m_Resttime = value; }
            get { return m_Resttime; }
        }
        private int m_Schedule;
        public int Schedule
        {
            set { m_Schedule = value; }
            get { return m_Schedule; }
        }
        private string m_Reviews = String.Empty;
        public string Reviews
        {
            set { m_Reviews = value; }
            get { return m_Reviews; }
        }
    }
}

/*
 * Stores one course-enrolment style record as read/write properties over private fields. These are
 * int keys, a double CurrCoureHour, int State, PayMent and Aunit, a DateTime, and string OrderID
 * and Remark. Nothing is validated or derived. Strings default to String.Empty and numbers to 0.
 * The Serializable mark writes the private field names into field-based output.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserCourse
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
        private int m_ClassID;
        public int ClassID
        {
            set { m_ClassID = value; }
            get { return m_ClassID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// A double, so fractional values such as 1.5 are kept. Nothing here caps it or checks it
        /// against any total.
        /// </summary>
        private double m_CurrCoureHour;
        public double CurrCoureHour
        {
            set { m_CurrCoureHour = value; }
            get { return m_CurrCoureHour; }
        }
        /// <summary>
        /// State is a bare int; no set of allowed values is enforced, so any number set is kept.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// PayMent is an int while OrderID just below is a string, so the two cannot be compared
        /// without conversion.
        /// </summary>
        private int m_PayMent;
        public int PayMent
        {
            set { m_PayMent = value; }
            get { return m_PayMent; }
        }
        private string m_OrderID = String.Empty;
        public string OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
        /// <summary>
        /// Aunit starts at 0 and accepts any int. No unit conversion happens in this class.
        /// </summary>
        private int m_Aunit;
        public int Aunit
        {
            set { m_Aunit = value; }
            get { return m_Aunit; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
    }
}

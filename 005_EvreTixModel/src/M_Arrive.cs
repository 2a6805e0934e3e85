/*
 * Keeps twelve settable properties in a serializable object, each a pass-through to its private
 * field. Count and Rows sit beside the other values but are stored like any other field, not
 * computed from a collection.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Arrive
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_ArriveNO = String.Empty;
        public string ArriveNO
        {
            set { m_ArriveNO = value; }
            get { return m_ArriveNO; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// AgainTime, EndTime and UseTime default to DateTime.MinValue, and this class does not
        /// order them against each other.
        /// </summary>
        private DateTime m_AgainTime;
        public DateTime AgainTime
        {
            set { m_AgainTime = value; }
            get { return m_AgainTime; }
        }
        /// <summary>
        /// Amount is a double, so decimal fractions are approximated in binary; for instance 0.1 +
        /// 0.2 yields 0.30000000000000004, which matters if totals are compared for equality.
        /// </summary>
        private double m_Amount;
        public double Amount
        {
            set { m_Amount = value; }
            get { return m_Amount; }
        }
        private DateTime m_EndTime;
        public DateTime EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }
        /// <summary>
        /// State is an int with no defined range here; an unset instance reads 0.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private string m_ArriveName = String.Empty;
        public string ArriveName
        {
            set { m_ArriveName = value; }
            get { return m_ArriveName; }
        }
        /// <summary>
        /// ArrivePwd is kept as the exact string set, with no transformation in the setter.
        /// </summary>
        private string m_ArrivePwd = String.Empty;
        public string ArrivePwd
        {
            set { m_ArrivePwd = value; }
            get { return m_ArrivePwd; }
        }
        private DateTime m_UseTime;
        public DateTime UseTime
        {
            set { m_UseTime = value; }
            get { return m_UseTime; }
        }
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        /// <summary>
        /// Rows is text, not a number, so it starts as String.Empty and is never kept in step with
        /// Count.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}

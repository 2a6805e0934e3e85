/*
 * Holds one classroom record as a serializable set of get/set properties. Names and people are
 * stored as free-text strings, and numeric fields such as Integral, Grade and IsTrue accept any
 * int without checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ClassRoom
    {
        /// <summary>
        /// RoomID and SchoolID are plain ints that read 0 until set.
        /// </summary>
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
        private string m_RoomName = String.Empty;
        public string RoomName
        {
            set { m_RoomName = value; }
            get { return m_RoomName; }
        }
        private int m_SchoolID;
        public int SchoolID
        {
            set { m_SchoolID = value; }
            get { return m_SchoolID; }
        }
        /// <summary>
        /// ClassName is a string copy here, not a reference to an M_Class, so the two can hold
        /// different text.
        /// </summary>
        private string m_ClassName = String.Empty;
        public string ClassName
        {
            set { m_ClassName = value; }
            get { return m_ClassName; }
        }
        private string m_Room = String.Empty;
        public string Room
        {
            set { m_Room = value; }
            get { return m_Room; }
        }
        private string m_Teacher = String.Empty;
        public string Teacher
        {
            set { m_Teacher = value; }
            get { return m_Teacher; }
        }
        private string m_Adviser = String.Empty;
        public string Adviser
        {
            set { m_Adviser = value; }
            get { return m_Adviser; }
        }
        private string m_Monitor = String.Empty;
        public string Monitor
        {
            set { m_Monitor = value; }
            get { return m_Monitor; }
        }
        /// <summary>
        /// Creation starts as DateTime.MinValue, which cannot be told apart from a real value of
        /// that date.
        /// </summary>
        private DateTime m_Creation;
        public DateTime Creation
        {
            set { m_Creation = value; }
            get { return m_Creation; }
        }
        private int m_CreateUser;
        public int CreateUser
        {
            set { m_CreateUser = value; }
            get { return m_CreateUser; }
        }
        private int m_Integral;
        public int Integral
        {
            set { m_Integral = value; }
            get { return m_Integral; }
        }
        private string m_Classinfo = String.Empty;
        public string Classinfo
        {
            set { m_Classinfo = value; }
            get { return m_Classinfo; }
        }
        private int m_Grade;
        public int Grade
        {
            set { m_Grade = value; }
            get { return m_Grade; }
        }
        /// <summary>
        /// IsTrue is an int, not a bool, so values other than 0 and 1, such as 2 or -1, are
        /// accepted.
        /// </summary>
        private int m_IsTrue;
        public int IsTrue
        {
            set { m_IsTrue = value; }
            get { return m_IsTrue; }
        }
    }
}

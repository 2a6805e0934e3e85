/*
 * Holds ints, strings, two DateTimes and two double prices as a serializable property bag; every
 * setter stores its value unchanged, and nothing computes one field from another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExClassgroup
    {
        private int m_GroupID;
        public int GroupID
        {
            set { m_GroupID = value; }
            get { return m_GroupID; }
        }
        private string m_Regulationame = String.Empty;
        public string Regulationame
        {
            set { m_Regulationame = value; }
            get { return m_Regulationame; }
        }
        private string m_Regulation = String.Empty;
        public string Regulation
        {
            set { m_Regulation = value; }
            get { return m_Regulation; }
        }
        /// <summary>
        /// Ratednumber and Actualnumber are independent ints; neither setter reads the other, so
        /// any pair is stored, including an Actualnumber above Ratednumber.
        /// </summary>
        private int m_Ratednumber;
        public int Ratednumber
        {
            set { m_Ratednumber = value; }
            get { return m_Ratednumber; }
        }
        private int m_Actualnumber;
        public int Actualnumber
        {
            set { m_Actualnumber = value; }
            get { return m_Actualnumber; }
        }
        /// <summary>
        /// Setuptime and Endtime are not compared, so an Endtime before Setuptime is accepted; both
        /// read as DateTime.MinValue until they are assigned.
        /// </summary>
        private DateTime m_Setuptime;
        public DateTime Setuptime
        {
            set { m_Setuptime = value; }
            get { return m_Setuptime; }
        }
        private DateTime m_Endtime;
        public DateTime Endtime
        {
            set { m_Endtime = value; }
            get { return m_Endtime; }
        }
        private int m_CourseID;
        public int CourseID
        {
            set { m_CourseID = value; }
            get { return m_CourseID; }
        }
        /// <summary>
        /// The prices are doubles, so a value like 0.1 is stored in binary floating point and sums
        /// can pick up rounding error: 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double m_ShiPrice;
        public double ShiPrice
        {
            set { m_ShiPrice = value; }
            get { return m_ShiPrice; }
        }
        private double m_LinPrice;
        public double LinPrice
        {
            set { m_LinPrice = value; }
            get { return m_LinPrice; }
        }
        private int m_CourseHour;
        public int CourseHour
        {
            set { m_CourseHour = value; }
            get { return m_CourseHour; }
        }
        private int m_Presented;
        public int Presented
        {
            set { m_Presented = value; }
            get { return m_Presented; }
        }
        /// <summary>
        /// isCou is an int, not a bool, and holds whatever int is set.
        /// </summary>
        private int m_isCou;
        public int isCou
        {
            set { m_isCou = value; }
            get { return m_isCou; }
        }
        private int m_ClassID;
        public int ClassID
        {
            set { m_ClassID = value; }
            get { return m_ClassID; }
        }
    }
}

/*
 * Stores one M_Course record as ten read-write properties with private backing fields and no
 * logic. The four strings start as String.Empty, CoureseCredit at 0.0, the ints at 0 and AddTime
 * at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Course
    {
        /// <summary>
        /// The key property is lower-case id here, unlike the ID used by several sibling classes;
        /// reflection or mapping code that looks up members by name must match this case exactly.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_CourseName = String.Empty;
        public string CourseName
        {
            set { m_CourseName = value; }
            get { return m_CourseName; }
        }
        private string m_CoureseThrun = String.Empty;
        public string CoureseThrun
        {
            set { m_CoureseThrun = value; }
            get { return m_CoureseThrun; }
        }
        private string m_CoureseCode = String.Empty;
        public string CoureseCode
        {
            set { m_CoureseCode = value; }
            get { return m_CoureseCode; }
        }
        /// <summary>
        /// CoureseCredit is a double, so fractional values such as 1.5 are kept, subject to binary
        /// rounding.
        /// </summary>
        private double m_CoureseCredit;
        public double CoureseCredit
        {
            set { m_CoureseCredit = value; }
            get { return m_CoureseCredit; }
        }
        private string m_CoureseRemark = String.Empty;
        public string CoureseRemark
        {
            set { m_CoureseRemark = value; }
            get { return m_CoureseRemark; }
        }
        private int m_Hot;
        public int Hot
        {
            set { m_Hot = value; }
            get { return m_Hot; }
        }
        private int m_CoureseClass;
        public int CoureseClass
        {
            set { m_CoureseClass = value; }
            get { return m_CoureseClass; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_AddUser;
        public int AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
    }
}

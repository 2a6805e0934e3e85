/*
 * Holds one M_Courseware record as fourteen get/set properties over private fields, with no
 * validation, derived values or side effects. The six string properties start as String.Empty, the
 * ints at 0, and both UpdateTime and CreationTime at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Courseware
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// The property Courseware compiles only because the class is named M_Courseware; C#
        /// forbids a member with the same name as its enclosing type, so renaming the class to
        /// Courseware would fail.
        /// </summary>
        private string m_Courseware = String.Empty;
        public string Courseware
        {
            set { m_Courseware = value; }
            get { return m_Courseware; }
        }
        private int m_CoursNum;
        public int CoursNum
        {
            set { m_CoursNum = value; }
            get { return m_CoursNum; }
        }
        private int m_Listen;
        public int Listen
        {
            set { m_Listen = value; }
            get { return m_Listen; }
        }
        /// <summary>
        /// UpdateTime and CreationTime are independent: setting one never touches the other, and
        /// nothing checks that UpdateTime is not earlier than CreationTime.
        /// </summary>
        private DateTime m_UpdateTime;
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
        /// <summary>
        /// FileUrl is an unchecked string; no URI parsing happens here, so relative paths, absolute
        /// URLs and invalid text are all stored exactly as given.
        /// </summary>
        private string m_FileUrl = String.Empty;
        public string FileUrl
        {
            set { m_FileUrl = value; }
            get { return m_FileUrl; }
        }
        private int m_CourseID;
        public int CourseID
        {
            set { m_CourseID = value; }
            get { return m_CourseID; }
        }
        private string m_Speaker = String.Empty;
        public string Speaker
        {
            set { m_Speaker = value; }
            get { return m_Speaker; }
        }
        private string m_SJName = String.Empty;
        public string SJName
        {
            set { m_SJName = value; }
            get { return m_SJName; }
        }
        private int m_Status;
        public int Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        private string m_Description = String.Empty;
        public string Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }
        private string m_Classification = String.Empty;
        public string Classification
        {
            set { m_Classification = value; }
            get { return m_Classification; }
        }
        private int m_CoursType;
        public int CoursType
        {
            set { m_CoursType = value; }
            get { return m_CoursType; }
        }
        private DateTime m_CreationTime;
        public DateTime CreationTime
        {
            set { m_CreationTime = value; }
            get { return m_CreationTime; }
        }
    }
}

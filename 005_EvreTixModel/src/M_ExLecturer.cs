/*
 * Holds nineteen values (ten strings, eight ints and one DateTime) as settable properties of a
 * serializable class with no constructor or methods, so it only carries values between the code
 * that fills it and the code that reads it. Every string starts as String.Empty and every int as
 * 0, so a new object returns no null string until null is assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExLecturer
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_TechName = String.Empty;
        public string TechName
        {
            set { m_TechName = value; }
            get { return m_TechName; }
        }
        private string m_TechType = String.Empty;
        public string TechType
        {
            set { m_TechType = value; }
            get { return m_TechType; }
        }
        /// <summary>
        /// TechSex is an int; the class maps no values to meanings and accepts any int.
        /// </summary>
        private int m_TechSex;
        public int TechSex
        {
            set { m_TechSex = value; }
            get { return m_TechSex; }
        }
        private string m_TechTitle = String.Empty;
        public string TechTitle
        {
            set { m_TechTitle = value; }
            get { return m_TechTitle; }
        }
        /// <summary>
        /// TechPhone is free text with no format check, so leading zeros and separators are kept as
        /// entered.
        /// </summary>
        private string m_TechPhone = String.Empty;
        public string TechPhone
        {
            set { m_TechPhone = value; }
            get { return m_TechPhone; }
        }
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        private string m_TechSpecialty = String.Empty;
        public string TechSpecialty
        {
            set { m_TechSpecialty = value; }
            get { return m_TechSpecialty; }
        }
        private string m_TechHobby = String.Empty;
        public string TechHobby
        {
            set { m_TechHobby = value; }
            get { return m_TechHobby; }
        }
        /// <summary>
        /// TechIntrodu and Awardsinfo are strings with no length limit applied here.
        /// </summary>
        private string m_TechIntrodu = String.Empty;
        public string TechIntrodu
        {
            set { m_TechIntrodu = value; }
            get { return m_TechIntrodu; }
        }
        private string m_TechLevel = String.Empty;
        public string TechLevel
        {
            set { m_TechLevel = value; }
            get { return m_TechLevel; }
        }
        private int m_TechDepart;
        public int TechDepart
        {
            set { m_TechDepart = value; }
            get { return m_TechDepart; }
        }
        private int m_TechClass;
        public int TechClass
        {
            set { m_TechClass = value; }
            get { return m_TechClass; }
        }
        /// <summary>
        /// TechRecom and Popularity are plain ints; nothing here increments them, so any counting
        /// happens in calling code.
        /// </summary>
        private int m_TechRecom;
        public int TechRecom
        {
            set { m_TechRecom = value; }
            get { return m_TechRecom; }
        }
        private int m_Popularity;
        public int Popularity
        {
            set { m_Popularity = value; }
            get { return m_Popularity; }
        }
        private string m_Awardsinfo = String.Empty;
        public string Awardsinfo
        {
            set { m_Awardsinfo = value; }
            get { return m_Awardsinfo; }
        }
        /// <summary>
        /// FileUpload holds only a string, not file content, and is a separate field from the
        /// property of the same name on M_ExTeacher.
        /// </summary>
        private string m_FileUpload = String.Empty;
        public string FileUpload
        {
            set { m_FileUpload = value; }
            get { return m_FileUpload; }
        }
        /// <summary>
        /// AddUser is stored as given and reads 0 while unassigned.
        /// </summary>
        private int m_AddUser;
        public int AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
        private int m_Professional;
        public int Professional
        {
            set { m_Professional = value; }
            get { return m_Professional; }
        }
    }
}

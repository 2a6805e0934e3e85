/*
 * Holds three ints, five strings and one DateTime as settable properties of a serializable class;
 * it has no constructor or methods, and every string starts as String.Empty.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExTeacher
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// TClsss is an int that is checked against no other record and is stored as given.
        /// </summary>
        private int m_TClsss;
        public int TClsss
        {
            set { m_TClsss = value; }
            get { return m_TClsss; }
        }
        private string m_TName = String.Empty;
        public string TName
        {
            set { m_TName = value; }
            get { return m_TName; }
        }
        private string m_Post = String.Empty;
        public string Post
        {
            set { m_Post = value; }
            get { return m_Post; }
        }
        private string m_Teach = String.Empty;
        public string Teach
        {
            set { m_Teach = value; }
            get { return m_Teach; }
        }
        /// <summary>
        /// FileUpload holds a string only; nothing here reads or writes a file.
        /// </summary>
        private string m_FileUpload = String.Empty;
        public string FileUpload
        {
            set { m_FileUpload = value; }
            get { return m_FileUpload; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// CreatTime is not filled in automatically; a new object reads DateTime.MinValue until a
        /// caller sets it.
        /// </summary>
        private DateTime m_CreatTime;
        public DateTime CreatTime
        {
            set { m_CreatTime = value; }
            get { return m_CreatTime; }
        }
        private int m_AddUser;
        public int AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
    }
}

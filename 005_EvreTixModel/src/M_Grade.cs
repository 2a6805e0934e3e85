/*
 * Carries one record's nine values as a serializable data holder: each public property reads and
 * writes its own private field with no checks, conversion or side effects, so whatever a caller
 * assigns is read back unchanged. The [Serializable] attribute lets runtime formatters store the
 * private fields, so renaming one changes the serialized form.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Grade
    {
        /// <summary>
        /// Like the other int fields here, starts at 0 until assigned, and nothing checks it
        /// against Cate or GradeID.
        /// </summary>
        private int m_CateID;
        public int CateID
        {
            set { m_CateID = value; }
            get { return m_CateID; }
        }
        /// <summary>
        /// String fields start as String.Empty rather than null, so a fresh instance reads "" here,
        /// though the setter still accepts null.
        /// </summary>
        private string m_CateName = String.Empty;
        public string CateName
        {
            set { m_CateName = value; }
            get { return m_CateName; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private string m_GradeAlias = String.Empty;
        public string GradeAlias
        {
            set { m_GradeAlias = value; }
            get { return m_GradeAlias; }
        }
        private int m_GradeID;
        public int GradeID
        {
            set { m_GradeID = value; }
            get { return m_GradeID; }
        }
        private int m_Cate;
        public int Cate
        {
            set { m_Cate = value; }
            get { return m_Cate; }
        }
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        private string m_GradeName = String.Empty;
        public string GradeName
        {
            set { m_GradeName = value; }
            get { return m_GradeName; }
        }
        private int m_Grade;
        public int Grade
        {
            set { m_Grade = value; }
            get { return m_Grade; }
        }
    }
}

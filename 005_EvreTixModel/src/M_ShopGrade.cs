/*
 * Holds nine values describing one grade entry in a serializable object. Each property passes
 * straight through to its private field. Strings default to String.Empty, ints to 0 and the bool
 * to false.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ShopGrade
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_GradeName = String.Empty;
        public string GradeName
        {
            set { m_GradeName = value; }
            get { return m_GradeName; }
        }
        private string m_Gradeimg = String.Empty;
        public string Gradeimg
        {
            set { m_Gradeimg = value; }
            get { return m_Gradeimg; }
        }
        /// <summary>
        /// CommentNum accepts any int, including negative values. Nothing in the class ties it to
        /// GradeType or Imgnum.
        /// </summary>
        private int m_CommentNum;
        public int CommentNum
        {
            set { m_CommentNum = value; }
            get { return m_CommentNum; }
        }
        private string m_OtherName = String.Empty;
        public string OtherName
        {
            set { m_OtherName = value; }
            get { return m_OtherName; }
        }
        private bool m_Istrue;
        public bool Istrue
        {
            set { m_Istrue = value; }
            get { return m_Istrue; }
        }
        private int m_GradeType;
        public int GradeType
        {
            set { m_GradeType = value; }
            get { return m_GradeType; }
        }
        private int m_Imgnum;
        public int Imgnum
        {
            set { m_Imgnum = value; }
            get { return m_Imgnum; }
        }
        /// <summary>
        /// Rows is a string, not a number. Turning it into a count, for example int.Parse("3")
        /// giving 3, is left to callers, and that call throws FormatException on the default empty
        /// string.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}

/*
 * Holds one M_CutModule record as fifteen read-write properties backed by private fields, with no
 * methods or validation. The six strings start as String.Empty, the int fields at 0 and
 * ComDateTitle at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CutModule
    {
        private int m_Comid;
        public int Comid
        {
            set { m_Comid = value; }
            get { return m_Comid; }
        }
        private int m_ComUid;
        public int ComUid
        {
            set { m_ComUid = value; }
            get { return m_ComUid; }
        }
        private string m_Comtitle = String.Empty;
        public string Comtitle
        {
            set { m_Comtitle = value; }
            get { return m_Comtitle; }
        }
        private int m_Comclassid;
        public int Comclassid
        {
            set { m_Comclassid = value; }
            get { return m_Comclassid; }
        }
        private string m_ComType = String.Empty;
        public string ComType
        {
            set { m_ComType = value; }
            get { return m_ComType; }
        }
        /// <summary>
        /// ComDateTitle is a DateTime, while Comtitle is the string field, so assigning one to the
        /// other fails at compile time rather than silently at run time.
        /// </summary>
        private DateTime m_ComDateTitle;
        public DateTime ComDateTitle
        {
            set { m_ComDateTitle = value; }
            get { return m_ComDateTitle; }
        }
        private string m_ComImg = String.Empty;
        public string ComImg
        {
            set { m_ComImg = value; }
            get { return m_ComImg; }
        }
        private string m_ComKeys = String.Empty;
        public string ComKeys
        {
            set { m_ComKeys = value; }
            get { return m_ComKeys; }
        }
        private string m_ComNote = String.Empty;
        public string ComNote
        {
            set { m_ComNote = value; }
            get { return m_ComNote; }
        }
        private string m_ComUrl = String.Empty;
        public string ComUrl
        {
            set { m_ComUrl = value; }
            get { return m_ComUrl; }
        }
        /// <summary>
        /// PositionHeight, PositionLeft, PositionTop and PositionWidth are plain ints with no unit
        /// or range enforced; zero and negative values are accepted, and nothing checks that the
        /// four form a consistent rectangle.
        /// </summary>
        private int m_PositionHeight;
        public int PositionHeight
        {
            set { m_PositionHeight = value; }
            get { return m_PositionHeight; }
        }
        private int m_PositionLeft;
        public int PositionLeft
        {
            set { m_PositionLeft = value; }
            get { return m_PositionLeft; }
        }
        private int m_PositionTop;
        public int PositionTop
        {
            set { m_PositionTop = value; }
            get { return m_PositionTop; }
        }
        private int m_PositionWidth;
        public int PositionWidth
        {
            set { m_PositionWidth = value; }
            get { return m_PositionWidth; }
        }
        /// <summary>
        /// Count is a stored int, not computed from any collection; it changes only when a caller
        /// sets it, so it can drift from any real total unless callers keep it in step.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}

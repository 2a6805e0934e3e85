/*
 * Holds eleven settable properties plus a read-only IsNull flag, so one serializable object can
 * stand either for a loaded record or for an empty result. IsNull is fixed at construction: the
 * parameterless constructor leaves it false, the bool constructor copies its argument, and no
 * setter exists to change it later. The member list is identical to M_BbsTips.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BbsCate
    {
        /// <summary>
        /// Leaves IsNull false and every other field at its default.
        /// </summary>
        public M_BbsCate()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_BbsCate(bool isNull)
        {
            m_IsNull = isNull;
        }

        /// <summary>
        /// An instance built with true still carries 0, String.Empty and DateTime.MinValue in its
        /// other fields, so only IsNull tells it apart from a real record holding those same
        /// values.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_BbsCateID;
        public int BbsCateID
        {
            set { m_BbsCateID = value; }
            get { return m_BbsCateID; }
        }
        private string m_BbsCateName = String.Empty;
        public string BbsCateName
        {
            set { m_BbsCateName = value; }
            get { return m_BbsCateName; }
        }
        private int m_BbsCateType;
        public int BbsCateType
        {
            set { m_BbsCateType = value; }
            get { return m_BbsCateType; }
        }
        private int m_TID;
        public int TID
        {
            set { m_TID = value; }
            get { return m_TID; }
        }
        /// <summary>
        /// ParentID and CateID are plain ints; the class keeps no tree or link, so a ParentID equal
        /// to BbsCateID is stored like any other value.
        /// </summary>
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        private int m_CateID;
        public int CateID
        {
            set { m_CateID = value; }
            get { return m_CateID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_TTitle = String.Empty;
        public string TTitle
        {
            set { m_TTitle = value; }
            get { return m_TTitle; }
        }
        private string m_TContent = String.Empty;
        public string TContent
        {
            set { m_TContent = value; }
            get { return m_TContent; }
        }
        /// <summary>
        /// TipsClick is an int set from outside; nothing here increments it.
        /// </summary>
        private int m_TipsClick;
        public int TipsClick
        {
            set { m_TipsClick = value; }
            get { return m_TipsClick; }
        }
        private DateTime m_TipsDate;
        public DateTime TipsDate
        {
            set { m_TipsDate = value; }
            get { return m_TipsDate; }
        }
    }
}

/*
 * Holds a serializable record of an int ID, an int DicCate value, a name string and a used flag;
 * like M_DicCategory, its IsNull flag has no setter and is fixed by the constructor that was
 * chosen.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Dictionary
    {
        public M_Dictionary()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_Dictionary(bool isNull)
        {
            m_IsNull = isNull;
        }

        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_DicID;
        public int DicID
        {
            set { m_DicID = value; }
            get { return m_DicID; }
        }
        /// <summary>
        /// A plain int that is checked against no other record; it reads 0 until assigned.
        /// </summary>
        private int m_DicCate;
        public int DicCate
        {
            set { m_DicCate = value; }
            get { return m_DicCate; }
        }
        private string m_DicName = String.Empty;
        public string DicName
        {
            set { m_DicName = value; }
            get { return m_DicName; }
        }
        private bool m_IsUsed;
        public bool IsUsed
        {
            set { m_IsUsed = value; }
            get { return m_IsUsed; }
        }
    }
}

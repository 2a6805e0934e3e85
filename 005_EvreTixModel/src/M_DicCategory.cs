/*
 * Holds a serializable record of an int ID, a name string and a used flag, plus a read-only IsNull
 * flag that only the bool constructor sets, so a lookup can hand back an object instead of null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_DicCategory
    {
        public M_DicCategory()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_DicCategory(bool isNull)
        {
            m_IsNull = isNull;
        }

        /// <summary>
        /// IsNull has no setter, so this field keeps the value the constructor gave it; the
        /// parameterless constructor leaves it false.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_DicCateID;
        public int DicCateID
        {
            set { m_DicCateID = value; }
            get { return m_DicCateID; }
        }
        private string m_CategoryName = String.Empty;
        public string CategoryName
        {
            set { m_CategoryName = value; }
            get { return m_CategoryName; }
        }
        private bool m_IsUsed;
        public bool IsUsed
        {
            set { m_IsUsed = value; }
            get { return m_IsUsed; }
        }
    }
}

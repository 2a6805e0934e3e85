/*
 * Holds four values for one record: ID, Uid and Type as ints and PageSign as a string, each a
 * plain get/set pair.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_PageSign
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Uid;
        /// <summary>
        /// 会员ID
        /// </summary>
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        /// <summary>
        /// The property PageSign differs from the class name M_PageSign, which C# requires, since a
        /// member may not share its enclosing type's name.
        /// </summary>
        private string m_PageSign = String.Empty;
        public string PageSign
        {
            set { m_PageSign = value; }
            get { return m_PageSign; }
        }
    }
}

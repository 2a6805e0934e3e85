/*
 * Serializable holder of integers ID and Groups, strings Alias, Lname and Img, and a decimal
 * Price, each exposed as a plain get/set property.
 */
using System;

namespace EvreTix.Model.User.Develop
{
    [Serializable]
    public class M_Zone_SheetStyle
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Alias = String.Empty;
        public string Alias
        {
            set { m_Alias = value; }
            get { return m_Alias; }
        }
        private string m_Lname = String.Empty;
        public string Lname
        {
            set { m_Lname = value; }
            get { return m_Lname; }
        }
        private string m_Img = String.Empty;
        public string Img
        {
            set { m_Img = value; }
            get { return m_Img; }
        }
        /// <summary>
        /// Price is a decimal, so assigned values keep exact base-10 digits; it starts at 0, and no
        /// range is enforced, so negative values are stored as given.
        /// </summary>
        private decimal m_Price;
        public decimal Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
        private int m_Groups;
        public int Groups
        {
            set { m_Groups = value; }
            get { return m_Groups; }
        }
    }
}

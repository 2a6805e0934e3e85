/*
 * Holds nine values for one text entry in a serializable object. Each property stores and returns
 * its field unchanged.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SiteTextAdv
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        /// <summary>
        /// Type is an int starting at 0, and any value is accepted.
        /// </summary>
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// Rebate is a string, not a number. Converting it, for example with double.Parse, is left
        /// to callers and throws FormatException on the empty default.
        /// </summary>
        private string m_Rebate = String.Empty;
        public string Rebate
        {
            set { m_Rebate = value; }
            get { return m_Rebate; }
        }
        /// <summary>
        /// ShopId is only an int. Nothing here checks that it matches any existing record.
        /// </summary>
        private int m_ShopId;
        public int ShopId
        {
            set { m_ShopId = value; }
            get { return m_ShopId; }
        }
        private int m_LinkTarget;
        public int LinkTarget
        {
            set { m_LinkTarget = value; }
            get { return m_LinkTarget; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}

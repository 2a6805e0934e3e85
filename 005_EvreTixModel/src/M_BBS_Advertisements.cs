/*
 * Holds one advertisement: an int ID, a body string and an expiry DateTime, set either by the full
 * constructor or by the setters. BBS_AdvertisementsList gives the three names in constructor
 * order, so index 2 is "ExpireDate".
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_Advertisements:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_Advertisements
    {
        public M_BBS_Advertisements()
        { }
        #region Model
        private int m_AdvertisementID;
        private string m_Body = string.Empty;
        /// <summary>
        /// No initializer, so after the parameterless constructor this reads default(DateTime),
        /// which is DateTime.MinValue, until set.
        /// </summary>
        private DateTime m_ExpireDate;
        public M_BBS_Advertisements(int AdvertisementID, string Body, DateTime ExpireDate)
        {
            this.m_AdvertisementID = AdvertisementID;
            this.m_Body = Body;
            this.m_ExpireDate = ExpireDate;
        }
        public string[] BBS_AdvertisementsList()
        {
            string[] col = { "AdvertisementID", "Body", "ExpireDate" };
            return col;
        }
        public int AdvertisementID
        {
            set { m_AdvertisementID = value; }
            get { return m_AdvertisementID; }
        }
        public string Body
        {
            set { m_Body = value; }
            get { return m_Body; }
        }
        public DateTime ExpireDate
        {
            set { m_ExpireDate = value; }
            get { return m_ExpireDate; }
        }
        #endregion Model
    }
}

/*
 * Holds five settable values in a serializable object, an ID, AuctionID, ShopId, UserId and a
 * double Price, none of them checked against the others.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Auction
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_AuctionID;
        public int AuctionID
        {
            set { m_AuctionID = value; }
            get { return m_AuctionID; }
        }
        private int m_ShopId;
        public int ShopId
        {
            set { m_ShopId = value; }
            get { return m_ShopId; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// Price is a double, so a value such as 0.1 is stored as a binary approximation, and
        /// negative values are accepted.
        /// </summary>
        private double m_Price;
        public double Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
    }
}

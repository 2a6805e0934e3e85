/*
 * Holds one bidding-price record as plain mutable state. Each property reads and writes its own
 * private field with no checks, so any int or float value, including zero or a negative one, is
 * kept as given. The parameterless constructor is the only one, and it leaves every field at zero
 * until a setter is called.
 */
namespace EvreTix.Model.Content
{
	public class M_GetBiddingPrice
	{
			public M_GetBiddingPrice()
		{}
        #region Model
        private int m_GetBiddingPriceID;
        private int m_FK_GeneralID;
        private int m_FK_UserListID;
        private int m_FK_BiddingPlatformID;
        /// <summary>
        /// Single precision keeps only about seven significant digits, so 0.1 is held as roughly
        /// 0.100000001.
        /// </summary>
        private float m_BiddingPrice;
        private int m_GetMoneyFlag;
        public int GetBiddingPriceID
        {
            set { m_GetBiddingPriceID = value; }
            get { return m_GetBiddingPriceID; }
        }
        public int FK_GeneralID
        {
            set { m_FK_GeneralID = value; }
            get { return m_FK_GeneralID; }
        }
        public int FK_UserListID
        {
            set { m_FK_UserListID = value; }
            get { return m_FK_UserListID; }
        }
        public int FK_BiddingPlatformID
        {
            set { m_FK_BiddingPlatformID = value; }
            get { return m_FK_BiddingPlatformID; }
        }
        public float BiddingPrice
        {
            set { m_BiddingPrice = value; }
            get { return m_BiddingPrice; }
        }
        public int GetMoneyFlag
        {
            set { m_GetMoneyFlag = value; }
            get { return m_GetMoneyFlag; }
        }
		#endregion Model
	}
}

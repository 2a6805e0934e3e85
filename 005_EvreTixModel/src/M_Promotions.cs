/*
 * Holds one promotion definition as data: a name, a start and end time, double price values,
 * further integer and double fields, a product-list string, and who added it and when. No property
 * relates one field to another. Nothing here keeps Promostart before Promoend or puts Pricetop and
 * Priceend in any order, so callers that need such rules must check them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Promotions
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Promoname = String.Empty;
        public string Promoname
        {
            set { m_Promoname = value; }
            get { return m_Promoname; }
        }
        private DateTime m_Promostart;
        public DateTime Promostart
        {
            set { m_Promostart = value; }
            get { return m_Promostart; }
        }
        private DateTime m_Promoend;
        public DateTime Promoend
        {
            set { m_Promoend = value; }
            get { return m_Promoend; }
        }
        /// <summary>
        /// Pricetop, Priceend and Presentmoney are double, the binary floating-point type. A value
        /// such as 0.1 is stored as its nearest binary approximation, so equality tests on computed
        /// sums can fail: 0.1 + 0.2 reads back as 0.30000000000000004.
        /// </summary>
        private double m_Pricetop;
        public double Pricetop
        {
            set { m_Pricetop = value; }
            get { return m_Pricetop; }
        }
        private double m_Priceend;
        public double Priceend
        {
            set { m_Priceend = value; }
            get { return m_Priceend; }
        }
        private string m_AddUser = String.Empty;
        public string AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
        private int m_Integral;
        public int Integral
        {
            set { m_Integral = value; }
            get { return m_Integral; }
        }
        private int m_GetPresent;
        public int GetPresent
        {
            set { m_GetPresent = value; }
            get { return m_GetPresent; }
        }
        private double m_Presentmoney;
        public double Presentmoney
        {
            set { m_Presentmoney = value; }
            get { return m_Presentmoney; }
        }
        private int m_IntegralTure;
        public int IntegralTure
        {
            set { m_IntegralTure = value; }
            get { return m_IntegralTure; }
        }
        /// <summary>
        /// PromoProlist is kept as a single string, and this class does no splitting or parsing of
        /// it.
        /// </summary>
        private string m_PromoProlist = String.Empty;
        public string PromoProlist
        {
            set { m_PromoProlist = value; }
            get { return m_PromoProlist; }
        }
        /// <summary>
        /// Addtime and the two Promo dates hold DateTime.MinValue until they are assigned.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private string m_TureUser = String.Empty;
        public string TureUser
        {
            set { m_TureUser = value; }
            get { return m_TureUser; }
        }
    }
}

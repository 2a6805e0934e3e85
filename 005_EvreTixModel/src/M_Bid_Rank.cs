/*
 * Holds one rank price record as a serializable set of seven values, each behind a get/set
 * property that passes the value through unchanged. Price and Offers are kept as strings, so
 * nothing here parses or checks them as numbers.
 */
using System;
namespace EvreTix.Model
{
    //排名价格实体类
    [Serializable]
    public class M_Bid_Rank
    {
        private int m_ID;
        private string m_Bname;
        /// <summary>
        /// The setters store MinQuali and MaxQuali exactly as given, so keeping the minimum at or
        /// below the maximum rests with whoever fills the record.
        /// </summary>
        private int m_MinQuali;
        private int m_MaxQuali;
        private string m_Price;
        private string m_Remark;
        private string m_Offers;
        
        public int ID
        {
            set
            {
                m_ID = value;
            }
            get
            {
                return m_ID;
            }
        }

        public string Offers
        {
            get { return m_Offers; }
            set { m_Offers = value; }
        }

        public string Bname
        {
            get { return m_Bname; }
            set { m_Bname = value; }
        }

        public int MinQuali
        {
            get { return m_MinQuali; }
            set { m_MinQuali = value; }
        }

        public int MaxQuali
        {
            get { return m_MaxQuali; }
            set { m_MaxQuali = value; }
        }

        public string Price
        {
            set
            {
                m_Price = value;
            }
            get
            {
                return m_Price;
            }
        }
        public string Remark
        {
            set
            {
                m_Remark = value;
            }
            get
            {
                return m_Remark;
            }
        }

        /// <summary>
        /// Leaves ID and both bounds at 0 and every string null until set.
        /// </summary>
        public M_Bid_Rank()
        { }
        //构造函数
        public M_Bid_Rank(int id, string bname, int minqualify,int maxQua, string price, string remark,string off)
        {
            // Arguments map in the order the fields are declared, with the last one, off, going to
            // Offers even though its property is declared second.
            this.m_ID = id;
            this.m_Bname = bname;
            this.m_MinQuali = minqualify;
            this.m_MaxQuali = maxQua;
            this.m_Price = price;
            this.m_Remark = remark;
            this.m_Offers = off;
        }
    }
}

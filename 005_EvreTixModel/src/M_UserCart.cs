/*
 * Holds one cart header as read/write properties over private fields. The properties are an int id
 * with a string Cartid, user fields, counts and double amounts, and a block of Colonel values. No
 * property is derived from another: AllMoney does not follow Pronum, and FarePrice is not added
 * into AllMoney. Strings default to String.Empty, numbers to 0, and DateTimes to
 * DateTime.MinValue. The Colonel properties share names and types with those in M_UserOrderList,
 * so values can be copied across by plain assignment.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserCart
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        /// <summary>
        /// Cartid is a string kept apart from the int id above. The two are independent keys and
        /// neither is generated here.
        /// </summary>
        private string m_Cartid = String.Empty;
        public string Cartid
        {
            set { m_Cartid = value; }
            get { return m_Cartid; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private string m_Username = String.Empty;
        public string Username
        {
            set { m_Username = value; }
            get { return m_Username; }
        }
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        /// <summary>
        /// Pronum and AllMoney are stored separately. For example, setting Pronum to 3 leaves
        /// AllMoney at 0.0 until a caller assigns a total.
        /// </summary>
        private int m_Pronum;
        public int Pronum
        {
            set { m_Pronum = value; }
            get { return m_Pronum; }
        }
        private double m_AllMoney;
        public double AllMoney
        {
            set { m_AllMoney = value; }
            get { return m_AllMoney; }
        }
        private string m_Getip = String.Empty;
        public string Getip
        {
            set { m_Getip = value; }
            get { return m_Getip; }
        }
        /// <summary>
        /// Colonel, ColonelNum, ColonelMoney, ColonelNowNum and ColonelTime are independent values.
        /// ColonelNowNum is not compared with ColonelNum, so it can exceed it.
        /// </summary>
        private int m_Colonel;
        public int Colonel
        {
            set { m_Colonel = value; }
            get { return m_Colonel; }
        }
        private int m_ColonelNum;
        public int ColonelNum
        {
            set { m_ColonelNum = value; }
            get { return m_ColonelNum; }
        }
        private double m_ColonelMoney;
        public double ColonelMoney
        {
            set { m_ColonelMoney = value; }
            get { return m_ColonelMoney; }
        }
        private int m_ColonelNowNum;
        public int ColonelNowNum
        {
            set { m_ColonelNowNum = value; }
            get { return m_ColonelNowNum; }
        }
        private DateTime m_ColonelTime;
        public DateTime ColonelTime
        {
            set { m_ColonelTime = value; }
            get { return m_ColonelTime; }
        }
        /// <summary>
        /// FarePrice is its own double and is not part of AllMoney unless a caller puts it there.
        /// </summary>
        private double m_FarePrice;
        public double FarePrice
        {
            set { m_FarePrice = value; }
            get { return m_FarePrice; }
        }
    }
}

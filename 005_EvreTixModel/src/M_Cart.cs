/*
 * Holds one cart header as a serializable bag of get/set properties. Totals such as Pronum,
 * AllMoney and AllIntegral are stored as given, not computed from any line-item objects.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Cart
    {
        /// <summary>
        /// id is an int while Cartid is a string; the class links neither to the other, so each
        /// must be set separately.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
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
        private int m_Pronum;
        public int Pronum
        {
            set { m_Pronum = value; }
            get { return m_Pronum; }
        }
        /// <summary>
        /// AllMoney and AllIntegral are double, so a sum of amounts like 0.1 and 0.2 reads back as
        /// 0.30000000000000004 rather than 0.3.
        /// </summary>
        private double m_AllMoney;
        public double AllMoney
        {
            set { m_AllMoney = value; }
            get { return m_AllMoney; }
        }
        private double m_AllIntegral;
        public double AllIntegral
        {
            set { m_AllIntegral = value; }
            get { return m_AllIntegral; }
        }
        private string m_Getip = String.Empty;
        public string Getip
        {
            set { m_Getip = value; }
            get { return m_Getip; }
        }
    }
}

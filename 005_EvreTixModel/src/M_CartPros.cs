/*
 * Holds the same line-item shape as M_CartPro without Orderlistid, also as a serializable bag of
 * get/set properties with no checks. The two classes share no base type, so any conversion between
 * them has to copy each property by hand.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CartPros
    {
        /// <summary>
        /// The key is named ID here but id in M_CartPro; C# names are case-sensitive, so name-based
        /// copying that matches case treats them as different members.
        /// </summary>
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_CartID;
        public int CartID
        {
            set { m_CartID = value; }
            get { return m_CartID; }
        }
        private int m_ProID;
        public int ProID
        {
            set { m_ProID = value; }
            get { return m_ProID; }
        }
        private int m_Pronum;
        public int Pronum
        {
            set { m_Pronum = value; }
            get { return m_Pronum; }
        }
        private string m_Username = String.Empty;
        public string Username
        {
            set { m_Username = value; }
            get { return m_Username; }
        }
        private string m_Proname = String.Empty;
        public string Proname
        {
            set { m_Proname = value; }
            get { return m_Proname; }
        }
        private string m_Danwei = String.Empty;
        public string Danwei
        {
            set { m_Danwei = value; }
            get { return m_Danwei; }
        }
        private double m_Shijia;
        public double Shijia
        {
            set { m_Shijia = value; }
            get { return m_Shijia; }
        }
        /// <summary>
        /// AllMoney is not derived from Shijia and Pronum; all three are set separately, and a new
        /// object reads 0 for each.
        /// </summary>
        private double m_AllMoney;
        public double AllMoney
        {
            set { m_AllMoney = value; }
            get { return m_AllMoney; }
        }
        /// <summary>
        /// Addtime reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private string m_Bindpro = String.Empty;
        public string Bindpro
        {
            set { m_Bindpro = value; }
            get { return m_Bindpro; }
        }
        private string m_ProSeller = String.Empty;
        public string ProSeller
        {
            set { m_ProSeller = value; }
            get { return m_ProSeller; }
        }
        private string m_PerID = String.Empty;
        public string PerID
        {
            set { m_PerID = value; }
            get { return m_PerID; }
        }
        private string m_City = String.Empty;
        public string City
        {
            set { m_City = value; }
            get { return m_City; }
        }
        /// <summary>
        /// Type is a bare int with no range check, so any value, negatives included, is accepted.
        /// </summary>
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private string m_Attribute = String.Empty;
        public string Attribute
        {
            set { m_Attribute = value; }
            get { return m_Attribute; }
        }
    }
}

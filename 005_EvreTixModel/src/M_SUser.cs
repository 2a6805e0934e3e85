/*
 * Holds one record of seventeen values, nine strings, five ints and three DateTime values, each
 * behind a get/set property that stores exactly what it is given. SNID here is an int like
 * M_SNum.SNID, so callers can match the two, but nothing in this class looks up or checks that
 * link. Every string starts as String.Empty, the ints at 0 and the times at DateTime.MinValue, and
 * none is derived from another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SUser
    {
        private int m_su_id;
        public int su_id
        {
            set { m_su_id = value; }
            get { return m_su_id; }
        }
        private int m_SNID;
        public int SNID
        {
            set { m_SNID = value; }
            get { return m_SNID; }
        }
        private string m_Uname = String.Empty;
        public string Uname
        {
            set { m_Uname = value; }
            get { return m_Uname; }
        }
        /// <summary>
        /// IDType is an int stored without range checks, and IDnum is a separate string, so nothing
        /// here ties the number's format to the type.
        /// </summary>
        private int m_IDType;
        public int IDType
        {
            set { m_IDType = value; }
            get { return m_IDType; }
        }
        /// <summary>
        /// Number-like values such as IDnum, VinNum, tel and postcode are held as strings, so
        /// leading zeros and any other characters are kept exactly as set.
        /// </summary>
        private string m_IDnum = String.Empty;
        public string IDnum
        {
            set { m_IDnum = value; }
            get { return m_IDnum; }
        }
        private string m_VinNum = String.Empty;
        public string VinNum
        {
            set { m_VinNum = value; }
            get { return m_VinNum; }
        }
        /// <summary>
        /// Invoice and InvoiceTime are independent, so setting Invoice does not stamp InvoiceTime,
        /// which stays DateTime.MinValue until assigned.
        /// </summary>
        private int m_Invoice;
        public int Invoice
        {
            set { m_Invoice = value; }
            get { return m_Invoice; }
        }
        private DateTime m_InvoiceTime;
        public DateTime InvoiceTime
        {
            set { m_InvoiceTime = value; }
            get { return m_InvoiceTime; }
        }
        private int m_jinkou;
        public int jinkou
        {
            set { m_jinkou = value; }
            get { return m_jinkou; }
        }
        private string m_LivingNum = String.Empty;
        public string LivingNum
        {
            set { m_LivingNum = value; }
            get { return m_LivingNum; }
        }
        private string m_tel = String.Empty;
        public string tel
        {
            set { m_tel = value; }
            get { return m_tel; }
        }
        private string m_motel = String.Empty;
        public string motel
        {
            set { m_motel = value; }
            get { return m_motel; }
        }
        private string m_adress = String.Empty;
        public string adress
        {
            set { m_adress = value; }
            get { return m_adress; }
        }
        private string m_adressgo = String.Empty;
        public string adressgo
        {
            set { m_adressgo = value; }
            get { return m_adressgo; }
        }
        private string m_postcode = String.Empty;
        public string postcode
        {
            set { m_postcode = value; }
            get { return m_postcode; }
        }
        private DateTime m_addtime;
        public DateTime addtime
        {
            set { m_addtime = value; }
            get { return m_addtime; }
        }
        /// <summary>
        /// endtime is not checked against addtime, so any pair of times is stored as given.
        /// </summary>
        private DateTime m_endtime;
        public DateTime endtime
        {
            set { m_endtime = value; }
            get { return m_endtime; }
        }
    }
}

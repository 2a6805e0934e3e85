/*
 * Holds one M_Delivier record as nineteen read-write properties over private fields, with no
 * methods. Nothing here combines the money, kg and max values, so any formula over them lives in
 * calling code. deliname, deliinfo and city start as String.Empty, and every numeric field starts
 * at zero.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Delivier
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_deliname = String.Empty;
        public string deliname
        {
            set { m_deliname = value; }
            get { return m_deliname; }
        }
        private string m_deliinfo = String.Empty;
        public string deliinfo
        {
            set { m_deliinfo = value; }
            get { return m_deliinfo; }
        }
        /// <summary>
        /// delitype is a double while selectto, isuse and istype are ints, so delitype accepts
        /// fractional values, and testing it against whole-number codes relies on exact
        /// floating-point equality.
        /// </summary>
        private double m_delitype;
        public double delitype
        {
            set { m_delitype = value; }
            get { return m_delitype; }
        }
        private double m_shuilv;
        public double shuilv
        {
            set { m_shuilv = value; }
            get { return m_shuilv; }
        }
        private int m_selectto;
        public int selectto
        {
            set { m_selectto = value; }
            get { return m_selectto; }
        }
        private int m_isuse;
        public int isuse
        {
            set { m_isuse = value; }
            get { return m_isuse; }
        }
        private int m_istype;
        public int istype
        {
            set { m_istype = value; }
            get { return m_istype; }
        }
        private double m_citymoney;
        public double citymoney
        {
            set { m_citymoney = value; }
            get { return m_citymoney; }
        }
        /// <summary>
        /// The kg fields (citykg, bigcitykg, outkg, bigoutkg) are floats while the money and max
        /// fields are doubles. Arithmetic that mixes them promotes the float to double, which
        /// exposes float rounding; for example, 0.1f becomes 0.10000000149011612.
        /// </summary>
        private float m_citykg;
        public float citykg
        {
            set { m_citykg = value; }
            get { return m_citykg; }
        }
        private float m_bigcitykg;
        public float bigcitykg
        {
            set { m_bigcitykg = value; }
            get { return m_bigcitykg; }
        }
        private double m_bigcitymoney;
        public double bigcitymoney
        {
            set { m_bigcitymoney = value; }
            get { return m_bigcitymoney; }
        }
        /// <summary>
        /// maxcity and maxout are stored independently of the other amounts; no rule here keeps
        /// them at or above citymoney, bigcitymoney, outmoney or bigoutmoney.
        /// </summary>
        private double m_maxcity;
        public double maxcity
        {
            set { m_maxcity = value; }
            get { return m_maxcity; }
        }
        private double m_outmoney;
        public double outmoney
        {
            set { m_outmoney = value; }
            get { return m_outmoney; }
        }
        private float m_outkg;
        public float outkg
        {
            set { m_outkg = value; }
            get { return m_outkg; }
        }
        private float m_bigoutkg;
        public float bigoutkg
        {
            set { m_bigoutkg = value; }
            get { return m_bigoutkg; }
        }
        private double m_bigoutmoney;
        public double bigoutmoney
        {
            set { m_bigoutmoney = value; }
            get { return m_bigoutmoney; }
        }
        private double m_maxout;
        public double maxout
        {
            set { m_maxout = value; }
            get { return m_maxout; }
        }
        /// <summary>
        /// city is a single free-text string with no list or delimiter handling here, so callers
        /// decide how to encode more than one entry.
        /// </summary>
        private string m_city = String.Empty;
        public string city
        {
            set { m_city = value; }
            get { return m_city; }
        }
    }
}

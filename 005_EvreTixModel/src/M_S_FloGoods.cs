/*
 * Carries six values of one record, three ints, two strings and a double, behind get/set
 * properties over private fields, with [Serializable] letting formatters write those fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_S_FloGoods
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_GoodsMethod = String.Empty;
        public string GoodsMethod
        {
            set { m_GoodsMethod = value; }
            get { return m_GoodsMethod; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private int m_Sid;
        public int Sid
        {
            set { m_Sid = value; }
            get { return m_Sid; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// Price is a double with no sign or range check; a new instance reads 0.0, and any value,
        /// including a negative one, is stored.
        /// </summary>
        private double m_Price;
        public double Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
    }
}

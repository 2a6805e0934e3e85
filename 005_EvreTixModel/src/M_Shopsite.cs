/*
 * Holds fourteen values for one site entry in a serializable object. The mix is four ints, eight
 * strings and two doubles. Every property is a direct store-and-return wrapper, and none of them
 * derives its value from another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Shopsite
    {
        /// <summary>
        /// Count is an ordinary stored int. It is not computed from anything in the object and
        /// starts at 0.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        /// <summary>
        /// Several properties use lowercase names. They are still ordinary public properties, and
        /// case matters when binding them by name.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_name = String.Empty;
        public string name
        {
            set { m_name = value; }
            get { return m_name; }
        }
        private string m_url = String.Empty;
        public string url
        {
            set { m_url = value; }
            get { return m_url; }
        }
        private string m_Sname = String.Empty;
        public string Sname
        {
            set { m_Sname = value; }
            get { return m_Sname; }
        }
        private int m_cid;
        public int cid
        {
            set { m_cid = value; }
            get { return m_cid; }
        }
        private string m_UnionNo = String.Empty;
        public string UnionNo
        {
            set { m_UnionNo = value; }
            get { return m_UnionNo; }
        }
        private int m_aid;
        public int aid
        {
            set { m_aid = value; }
            get { return m_aid; }
        }
        private string m_aurl = String.Empty;
        public string aurl
        {
            set { m_aurl = value; }
            get { return m_aurl; }
        }
        private string m_ToParaname = String.Empty;
        public string ToParaname
        {
            set { m_ToParaname = value; }
            get { return m_ToParaname; }
        }
        private string m_lablename = String.Empty;
        public string lablename
        {
            set { m_lablename = value; }
            get { return m_lablename; }
        }
        /// <summary>
        /// RebateRate is a string, while PageRebateRate and PrantPageRebate are doubles, and no
        /// property converts between them. double.Parse("0.05") uses the current culture, so in a
        /// culture with a comma decimal separator that input would not parse as 0.05.
        /// </summary>
        private string m_RebateRate = String.Empty;
        public string RebateRate
        {
            set { m_RebateRate = value; }
            get { return m_RebateRate; }
        }
        private double m_PageRebateRate;
        public double PageRebateRate
        {
            set { m_PageRebateRate = value; }
            get { return m_PageRebateRate; }
        }
        /// <summary>
        /// PrantPageRebate and PageRebateRate start at 0.0 and take any double, including negative
        /// values and NaN.
        /// </summary>
        private double m_PrantPageRebate;
        public double PrantPageRebate
        {
            set { m_PrantPageRebate = value; }
            get { return m_PrantPageRebate; }
        }
    }
}

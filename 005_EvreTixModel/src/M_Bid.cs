/*
 * Holds an int id and four double values in a serializable object; each double is stored as given,
 * with no range or total enforced across them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Bid
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        /// <summary>
        /// Participation, Compliance, Successful and Website are independent doubles, so nothing
        /// stops any of them from being negative or the four from adding up to any particular
        /// bound.
        /// </summary>
        private double m_Participation;
        public double Participation
        {
            set { m_Participation = value; }
            get { return m_Participation; }
        }
        private double m_Compliance;
        public double Compliance
        {
            set { m_Compliance = value; }
            get { return m_Compliance; }
        }
        private double m_Successful;
        public double Successful
        {
            set { m_Successful = value; }
            get { return m_Successful; }
        }
        private double m_Website;
        public double Website
        {
            set { m_Website = value; }
            get { return m_Website; }
        }
    }
}

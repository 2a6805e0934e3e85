/*
 * Holds six settable values in a serializable object; ProName is stored as its own text rather
 * than looked up from ProID, so the two can disagree.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BindPro
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_BindProID;
        public int BindProID
        {
            set { m_BindProID = value; }
            get { return m_BindProID; }
        }
        private int m_ProID;
        public int ProID
        {
            set { m_ProID = value; }
            get { return m_ProID; }
        }
        private string m_ProName = String.Empty;
        public string ProName
        {
            set { m_ProName = value; }
            get { return m_ProName; }
        }
        /// <summary>
        /// Jiage is a double, so fractional values are binary approximations, and the class
        /// computes nothing from Jiage and Pronum together.
        /// </summary>
        private double m_Jiage;
        public double Jiage
        {
            set { m_Jiage = value; }
            get { return m_Jiage; }
        }
        /// <summary>
        /// Pronum is an int with no lower bound; 0 and negative values are stored as given.
        /// </summary>
        private int m_Pronum;
        public int Pronum
        {
            set { m_Pronum = value; }
            get { return m_Pronum; }
        }
    }
}

/*
 * Holds seven settable values in a serializable object: an id, three strings, two doubles and an
 * addtime.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Bull_Scaninfo
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Scanname = String.Empty;
        public string Scanname
        {
            set { m_Scanname = value; }
            get { return m_Scanname; }
        }
        /// <summary>
        /// scanimg and scansmallimg are plain strings; neither one is checked, and setting one does
        /// not fill the other.
        /// </summary>
        private string m_scanimg = String.Empty;
        public string scanimg
        {
            set { m_scanimg = value; }
            get { return m_scanimg; }
        }
        private string m_scansmallimg = String.Empty;
        public string scansmallimg
        {
            set { m_scansmallimg = value; }
            get { return m_scansmallimg; }
        }
        /// <summary>
        /// money and jiulemoney are separate doubles, each only an approximation for decimal
        /// fractions, and nothing keeps them consistent with each other.
        /// </summary>
        private double m_money;
        public double money
        {
            set { m_money = value; }
            get { return m_money; }
        }
        private double m_jiulemoney;
        public double jiulemoney
        {
            set { m_jiulemoney = value; }
            get { return m_jiulemoney; }
        }
        /// <summary>
        /// addtime reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_addtime;
        public DateTime addtime
        {
            set { m_addtime = value; }
            get { return m_addtime; }
        }
    }
}

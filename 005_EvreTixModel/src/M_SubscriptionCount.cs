/*
 * Holds nine values for one subscription entry in a serializable object. Every property is a
 * direct store-and-return wrapper, and none of them affects another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SubscriptionCount
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Classic = String.Empty;
        public string Classic
        {
            set { m_Classic = value; }
            get { return m_Classic; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// Price is a binary double, so a value such as 19.99 is held only approximately. Any
        /// rounding for display or totals is up to callers.
        /// </summary>
        private double m_Price;
        public double Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
        /// <summary>
        /// Send is a free-form string and is not checked here.
        /// </summary>
        private string m_Send = String.Empty;
        public string Send
        {
            set { m_Send = value; }
            get { return m_Send; }
        }
        private string m_Logo = String.Empty;
        public string Logo
        {
            set { m_Logo = value; }
            get { return m_Logo; }
        }
        private DateTime m_UpdateTime;
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
        /// <summary>
        /// Hits starts at 0, and nothing in the class increments it. Past int.MaxValue an unchecked
        /// increment wraps to a negative number.
        /// </summary>
        private int m_Hits;
        public int Hits
        {
            set { m_Hits = value; }
            get { return m_Hits; }
        }
    }
}

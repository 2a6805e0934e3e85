/*
 * Pairs an int SNID with a string Num as two serializable get/set properties; Num starts as
 * String.Empty, and M_SUser carries an int SNID of the same shape.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SNum
    {
        private int m_SNID;
        /// <summary>
        /// 号码ID (ZL_SUser.SNID 指向它)
        /// </summary>
        public int SNID
        {
            set { m_SNID = value; }
            get { return m_SNID; }
        }
        private string m_Num = String.Empty;
        /// <summary>
        /// 号码
        /// </summary>
        public string Num
        {
            set { m_Num = value; }
            get { return m_Num; }
        }
    }
}

/*
 * Stores an ID, an int Levelnum, an int ExpNum and a LevelName string in a serializable object.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Bull_Exp
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Levelnum;
        public int Levelnum
        {
            set { m_Levelnum = value; }
            get { return m_Levelnum; }
        }
        /// <summary>
        /// ExpNum and Levelnum are independent ints; nothing checks that a higher Levelnum carries
        /// a higher ExpNum.
        /// </summary>
        private int m_ExpNum;
        public int ExpNum
        {
            set { m_ExpNum = value; }
            get { return m_ExpNum; }
        }
        private string m_LevelName = String.Empty;
        public string LevelName
        {
            set { m_LevelName = value; }
            get { return m_LevelName; }
        }
    }
}

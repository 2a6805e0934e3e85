/*
 * Holds Id, Userid, Url and Pageid as plain get/set properties over private fields, serializable
 * and unchecked; Url starts as String.Empty and the ints at 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Regsterapi
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        private int m_Pageid;
        public int Pageid
        {
            set { m_Pageid = value; }
            get { return m_Pageid; }
        }
    }
}

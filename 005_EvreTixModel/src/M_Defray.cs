/*
 * Holds one M_Defray record as seven get/set properties over private fields with no logic. flow is
 * the only int and starts at 0; the six strings start as String.Empty.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Defray
    {
        private int m_flow;
        public int flow
        {
            set { m_flow = value; }
            get { return m_flow; }
        }
        private string m_Pay_name = String.Empty;
        public string Pay_name
        {
            set { m_Pay_name = value; }
            get { return m_Pay_name; }
        }
        private string m_Pay_intf = String.Empty;
        public string Pay_intf
        {
            set { m_Pay_intf = value; }
            get { return m_Pay_intf; }
        }
        private string m_Client_id = String.Empty;
        public string Client_id
        {
            set { m_Client_id = value; }
            get { return m_Client_id; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_money_code = String.Empty;
        public string money_code
        {
            set { m_money_code = value; }
            get { return m_money_code; }
        }
        /// <summary>
        /// number is a string, not a numeric type, so leading zeros and non-digit characters are
        /// kept, and no arithmetic or range check applies to it.
        /// </summary>
        private string m_number = String.Empty;
        public string number
        {
            set { m_number = value; }
            get { return m_number; }
        }
    }
}

/*
 * Holds one serializable URL string behind a read/write property, without validation; it stays
 * null until assigned.
 */
using System;
using System.Web;
using EvreTix.Common;

namespace EvreTix.Components
{
    [Serializable]
     public class BankComm
    {
        private string m_DemoUrl;
        /// <summary>
        /// Both accessors pass straight through to m_DemoUrl.
        /// </summary>
        public string BankcommUrl
        {
            get
            {
                return m_DemoUrl;
            }
            set
            {
                m_DemoUrl = value;
            }
        }        
    }	
}

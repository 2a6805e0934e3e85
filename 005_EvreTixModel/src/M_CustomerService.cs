/*
 * Stores one M_CustomerService record as ten get/set properties over private fields, without any
 * logic. The strings start as String.Empty, the ints at 0 and CS_AddTime at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CustomerService
    {
        private int m_CS_ID;
        public int CS_ID
        {
            set { m_CS_ID = value; }
            get { return m_CS_ID; }
        }
        private string m_CS_Context = String.Empty;
        public string CS_Context
        {
            set { m_CS_Context = value; }
            get { return m_CS_Context; }
        }
        /// <summary>
        /// CS_SendID and CS_SendName are stored separately, as are CS_Ctouid and CS_CtoName.
        /// Nothing keeps each id consistent with its name, so updating one leaves the other
        /// unchanged.
        /// </summary>
        private int m_CS_SendID;
        public int CS_SendID
        {
            set { m_CS_SendID = value; }
            get { return m_CS_SendID; }
        }
        private string m_CS_SendName = String.Empty;
        public string CS_SendName
        {
            set { m_CS_SendName = value; }
            get { return m_CS_SendName; }
        }
        private int m_CS_Ctouid;
        public int CS_Ctouid
        {
            set { m_CS_Ctouid = value; }
            get { return m_CS_Ctouid; }
        }
        private string m_CS_CtoName = String.Empty;
        public string CS_CtoName
        {
            set { m_CS_CtoName = value; }
            get { return m_CS_CtoName; }
        }
        private DateTime m_CS_AddTime;
        public DateTime CS_AddTime
        {
            set { m_CS_AddTime = value; }
            get { return m_CS_AddTime; }
        }
        private int m_CS_Type;
        public int CS_Type
        {
            set { m_CS_Type = value; }
            get { return m_CS_Type; }
        }
        private int m_CS_OID;
        public int CS_OID
        {
            set { m_CS_OID = value; }
            get { return m_CS_OID; }
        }
        /// <summary>
        /// CS_Remrk is spelled as shown, and serializers or mappers that bind by member name need
        /// this exact spelling to find it.
        /// </summary>
        private string m_CS_Remrk = String.Empty;
        public string CS_Remrk
        {
            set { m_CS_Remrk = value; }
            get { return m_CS_Remrk; }
        }
    }
}

/*
 * Holds one client service entry as a serializable bag of get/set properties. The client and
 * contacts it concerns are stored as text in SelectClient and ContacterList rather than as numeric
 * keys, and nothing here parses them or links them to M_Client_Basic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Client_Service
    {
        private int m_Flow;
        public int Flow
        {
            set { m_Flow = value; }
            get { return m_Flow; }
        }
        private string m_ServiceTitle = String.Empty;
        public string ServiceTitle
        {
            set { m_ServiceTitle = value; }
            get { return m_ServiceTitle; }
        }
        private string m_SelectClient = String.Empty;
        public string SelectClient
        {
            set { m_SelectClient = value; }
            get { return m_SelectClient; }
        }
        /// <summary>
        /// ContacterList is a single string; the class does not split it into entries.
        /// </summary>
        private string m_ContacterList = String.Empty;
        public string ContacterList
        {
            set { m_ContacterList = value; }
            get { return m_ContacterList; }
        }
        private string m_Processor = String.Empty;
        public string Processor
        {
            set { m_Processor = value; }
            get { return m_Processor; }
        }
        private string m_ServiceType = String.Empty;
        public string ServiceType
        {
            set { m_ServiceType = value; }
            get { return m_ServiceType; }
        }
        private string m_ServiceMode = String.Empty;
        public string ServiceMode
        {
            set { m_ServiceMode = value; }
            get { return m_ServiceMode; }
        }
        /// <summary>
        /// ServiceTime is a DateTime but TakeTime is a string, so durations are not checked or
        /// added here: "90" and "1h30" are both accepted.
        /// </summary>
        private DateTime m_ServiceTime;
        public DateTime ServiceTime
        {
            set { m_ServiceTime = value; }
            get { return m_ServiceTime; }
        }
        private string m_TakeTime = String.Empty;
        public string TakeTime
        {
            set { m_TakeTime = value; }
            get { return m_TakeTime; }
        }
        private string m_Point = String.Empty;
        public string Point
        {
            set { m_Point = value; }
            get { return m_Point; }
        }
        private string m_ServiceContent = String.Empty;
        public string ServiceContent
        {
            set { m_ServiceContent = value; }
            get { return m_ServiceContent; }
        }
        /// <summary>
        /// ServiceResult and Feedback are free text, with no fixed set of outcomes.
        /// </summary>
        private string m_ServiceResult = String.Empty;
        public string ServiceResult
        {
            set { m_ServiceResult = value; }
            get { return m_ServiceResult; }
        }
        private string m_Feedback = String.Empty;
        public string Feedback
        {
            set { m_Feedback = value; }
            get { return m_Feedback; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// Add_date, with a lowercase d unlike Add_Date in M_Client_Basic, reads DateTime.MinValue
        /// until assigned and is not tied to ServiceTime.
        /// </summary>
        private DateTime m_Add_date;
        public DateTime Add_date
        {
            set { m_Add_date = value; }
            get { return m_Add_date; }
        }
    }
}

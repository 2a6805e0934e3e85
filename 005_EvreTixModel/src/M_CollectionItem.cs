/*
 * Carries one M_CollectionItem record as eighteen public read-write properties, each backed by a
 * private m_ field, with no logic, validation or links between them. Callers can set the
 * properties in any order and read back exactly what they assigned. Every string field starts as
 * String.Empty, so a new instance yields empty strings rather than null until a caller assigns
 * null. The numeric fields start at 0 and AddTime starts at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Serializable lets field-based formatters store the private m_ fields by name, so renaming
    /// one of those fields can stop data saved under the old name from loading.
    /// </summary>
    [Serializable]
    public class M_CollectionItem
    {
        private int m_CItem_ID;
        public int CItem_ID
        {
            set { m_CItem_ID = value; }
            get { return m_CItem_ID; }
        }
        private string m_ItemName = String.Empty;
        public string ItemName
        {
            set { m_ItemName = value; }
            get { return m_ItemName; }
        }
        private int m_ModeID;
        public int ModeID
        {
            set { m_ModeID = value; }
            get { return m_ModeID; }
        }
        /// <summary>
        /// NodeID is a string here, while M_Compete declares its NodeID as an int, so moving a
        /// value between the two needs an explicit conversion.
        /// </summary>
        private string m_NodeID = String.Empty;
        public string NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        private string m_SpecialID = String.Empty;
        public string SpecialID
        {
            set { m_SpecialID = value; }
            get { return m_SpecialID; }
        }
        private string m_SiteName = String.Empty;
        public string SiteName
        {
            set { m_SiteName = value; }
            get { return m_SiteName; }
        }
        private string m_CollUrl = String.Empty;
        public string CollUrl
        {
            set { m_CollUrl = value; }
            get { return m_CollUrl; }
        }
        private int m_CodinChoice;
        public int CodinChoice
        {
            set { m_CodinChoice = value; }
            get { return m_CodinChoice; }
        }
        private int m_CollNum;
        public int CollNum
        {
            set { m_CollNum = value; }
            get { return m_CollNum; }
        }
        private int m_CollOrder;
        public int CollOrder
        {
            set { m_CollOrder = value; }
            get { return m_CollOrder; }
        }
        private string m_CollContext = String.Empty;
        public string CollContext
        {
            set { m_CollContext = value; }
            get { return m_CollContext; }
        }
        private string m_ListSettings = String.Empty;
        public string ListSettings
        {
            set { m_ListSettings = value; }
            get { return m_ListSettings; }
        }
        private string m_PageSettings = String.Empty;
        public string PageSettings
        {
            set { m_PageSettings = value; }
            get { return m_PageSettings; }
        }
        private string m_InfoPageSettings = String.Empty;
        public string InfoPageSettings
        {
            set { m_InfoPageSettings = value; }
            get { return m_InfoPageSettings; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// LastTime is free text, unlike AddTime, which is a DateTime; nothing here parses or
        /// checks its format, so callers that compare or sort it must convert it themselves.
        /// </summary>
        private string m_LastTime = String.Empty;
        public string LastTime
        {
            set { m_LastTime = value; }
            get { return m_LastTime; }
        }
        private int m_Switch;
        public int Switch
        {
            set { m_Switch = value; }
            get { return m_Switch; }
        }
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
    }
}

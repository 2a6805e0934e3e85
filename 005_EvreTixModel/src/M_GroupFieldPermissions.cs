/*
 * Stores one row of seven values as a serializable set of get/set properties over private fields,
 * with no validation and no defaults beyond the type defaults (0 for the ints, "" for FieldName).
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_GroupFieldPermissions
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_GroupID;
        public int GroupID
        {
            set { m_GroupID = value; }
            get { return m_GroupID; }
        }
        /// <summary>
        /// OperateCode is an ordinary int: any value, negative included, is accepted and returned
        /// unchanged, and nothing here interprets its bits.
        /// </summary>
        private int m_OperateCode;
        public int OperateCode
        {
            set { m_OperateCode = value; }
            get { return m_OperateCode; }
        }
        private int m_ProjectID;
        public int ProjectID
        {
            set { m_ProjectID = value; }
            get { return m_ProjectID; }
        }
        private int m_FieldID;
        public int FieldID
        {
            set { m_FieldID = value; }
            get { return m_FieldID; }
        }
        /// <summary>
        /// FieldName and FieldID are set independently, so keeping them consistent is up to the
        /// caller.
        /// </summary>
        private string m_FieldName = String.Empty;
        public string FieldName
        {
            set { m_FieldName = value; }
            get { return m_FieldName; }
        }
        private int m_IdType;
        public int IdType
        {
            set { m_IdType = value; }
            get { return m_IdType; }
        }
    }
}

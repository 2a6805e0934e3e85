/*
 * Carries one card record between layers as a serializable, mutable object. Each property is a
 * plain get/set over its private field, with no validation, defaults or derived values, so callers
 * own every rule about what the fields contain.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Formatters that honour this attribute store the private m_ fields by name, so renaming one
    /// stops data serialized before the rename from mapping back into it.
    /// </summary>
    [Serializable]
    public class M_Card
    {
        private int m_Card_ID;
        public int Card_ID
        {
            set { m_Card_ID = value; }
            get { return m_Card_ID; }
        }
        private string m_CardNum = String.Empty;
        public string CardNum
        {
            set { m_CardNum = value; }
            get { return m_CardNum; }
        }
        private string m_CardPwd = String.Empty;
        public string CardPwd
        {
            set { m_CardPwd = value; }
            get { return m_CardPwd; }
        }
        private int m_PutUserID;
        public int PutUserID
        {
            set { m_PutUserID = value; }
            get { return m_PutUserID; }
        }
        private int m_AssociateUserID;
        public int AssociateUserID
        {
            set { m_AssociateUserID = value; }
            get { return m_AssociateUserID; }
        }
        private int m_VIPType;
        public int VIPType
        {
            set { m_VIPType = value; }
            get { return m_VIPType; }
        }
        /// <summary>
        /// StartTime and CircumscribeTime both read DateTime.MinValue until set, and nothing checks
        /// their order; a CircumscribeTime earlier than StartTime is accepted.
        /// </summary>
        private DateTime m_StartTime;
        public DateTime StartTime
        {
            set { m_StartTime = value; }
            get { return m_StartTime; }
        }
        private DateTime m_CircumscribeTime;
        public DateTime CircumscribeTime
        {
            set { m_CircumscribeTime = value; }
            get { return m_CircumscribeTime; }
        }
        /// <summary>
        /// PlyNum is a bare int with no range check, so negative values are stored as given.
        /// </summary>
        private int m_PlyNum;
        public int PlyNum
        {
            set { m_PlyNum = value; }
            get { return m_PlyNum; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_CardState;
        public int CardState
        {
            set { m_CardState = value; }
            get { return m_CardState; }
        }
    }
}

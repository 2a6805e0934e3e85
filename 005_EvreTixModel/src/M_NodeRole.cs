/*
 * Holds ten int values for one record: RN_ID, RID, NID and pNid, plus look, Modify, State, addTo,
 * Columns and Comments. Each is a plain get/set over its private field. The last six are ints
 * rather than bools, so any value, including negatives, is stored as given.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_NodeRole
    {
        private int m_RN_ID;
        public int RN_ID
        {
            set { m_RN_ID = value; }
            get { return m_RN_ID; }
        }
        private int m_RID;
        public int RID
        {
            set { m_RID = value; }
            get { return m_RID; }
        }
        private int m_NID;
        public int NID
        {
            set { m_NID = value; }
            get { return m_NID; }
        }
        /// <summary>
        /// The mixed casing of look, addTo and pNid is part of the public property names, so
        /// reflection or name-based mapping must use these exact spellings.
        /// </summary>
        private int m_look;
        public int look
        {
            set { m_look = value; }
            get { return m_look; }
        }
        private int m_Modify;
        public int Modify
        {
            set { m_Modify = value; }
            get { return m_Modify; }
        }
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private int m_addTo;
        public int addTo
        {
            set { m_addTo = value; }
            get { return m_addTo; }
        }
        private int m_Columns;
        public int Columns
        {
            set { m_Columns = value; }
            get { return m_Columns; }
        }
        private int m_Comments;
        public int Comments
        {
            set { m_Comments = value; }
            get { return m_Comments; }
        }
        /// <summary>
        /// pNid is independent of NID, and nothing here checks that it differs from NID or names an
        /// existing record.
        /// </summary>
        private int m_pNid;
        public int pNid
        {
            set { m_pNid = value; }
            get { return m_pNid; }
        }
    }
}

/*
 * Holds twelve integer values in one serializable object. Each value sits in a private m_ field
 * behind a plain get/set property with no logic of its own. Nothing is computed or checked, so a
 * value read back is exactly the last one written, or 0 if none was.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Because the type is [Serializable], runtime formatters copy the private m_ fields by name,
    /// so renaming a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class M_UserPromotions
    {
        private int m_pid;
        public int pid
        {
            set { m_pid = value; }
            get { return m_pid; }
        }
        private int m_GroupID;
        public int GroupID
        {
            set { m_GroupID = value; }
            get { return m_GroupID; }
        }
        private int m_NodeID;
        public int NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        private int m_ModelID;
        public int ModelID
        {
            set { m_ModelID = value; }
            get { return m_ModelID; }
        }
        /// <summary>
        /// look, addTo, Modify, Columns, Comments, Deleted, quote and Down are plain ints, not
        /// bools, so any value, negative included, is stored unchanged.
        /// </summary>
        private int m_look;
        public int look
        {
            set { m_look = value; }
            get { return m_look; }
        }
        private int m_addTo;
        public int addTo
        {
            set { m_addTo = value; }
            get { return m_addTo; }
        }
        private int m_Modify;
        public int Modify
        {
            set { m_Modify = value; }
            get { return m_Modify; }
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
        private int m_Deleted;
        public int Deleted
        {
            set { m_Deleted = value; }
            get { return m_Deleted; }
        }
        private int m_quote;
        public int quote
        {
            set { m_quote = value; }
            get { return m_quote; }
        }
        private int m_Down;
        public int Down
        {
            set { m_Down = value; }
            get { return m_Down; }
        }
    }
}

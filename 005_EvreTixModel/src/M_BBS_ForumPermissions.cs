/*
 * Holds one permission row, linking a forum ID and a role ID to ten int permission values plus its
 * own row ID. All thirteen values are ints that the full constructor and the setters store
 * unchanged, with no range check. BBS_ForumPermissionsList returns the thirteen names in the exact
 * order the constructor takes them, which is also the field order. Because [Serializable]
 * formatters such as BinaryFormatter store the private fields by name, renaming an m_ field
 * changes the serialized form.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_ForumPermissions:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_ForumPermissions
    {
        public M_BBS_ForumPermissions()
        { }
        #region Model
        private int m_ForumID;
        private int m_RoleID;
        /// <summary>
        /// Each Permission value is a plain int starting at 0; the class gives 0 or any other
        /// number no special meaning and accepts negatives.
        /// </summary>
        private int m_PermissionView;
        private int m_PermissionRead;
        private int m_PermissionPost;
        private int m_PermissionReply;
        private int m_PermissionEdit;
        private int m_PermissionDelete;
        private int m_PermissionCreatePoll;
        private int m_PermissionVote;
        private int m_PermissionAttachment;
        private int m_PermissionManage;
        /// <summary>
        /// The row's own ID comes last, after ForumID and RoleID, not first. So positional code
        /// reading BBS_ForumPermissionsList finds it at index 12 and finds ForumID at index 0.
        /// </summary>
        private int m_ForumPermissionsID;
        /// <summary>
        /// All thirteen parameters are ints, so swapped arguments still compile. Callers must
        /// follow the order of BBS_ForumPermissionsList exactly, for example PermissionVote is the
        /// tenth argument.
        /// </summary>
        public M_BBS_ForumPermissions(int ForumID, int RoleID, int PermissionView, int PermissionRead, int PermissionPost, int PermissionReply, int PermissionEdit, int PermissionDelete, int PermissionCreatePoll, int PermissionVote, int PermissionAttachment, int PermissionManage, int ForumPermissionsID)
        {
            this.m_ForumID = ForumID;
            this.m_RoleID = RoleID;
            this.m_PermissionView = PermissionView;
            this.m_PermissionRead = PermissionRead;
            this.m_PermissionPost = PermissionPost;
            this.m_PermissionReply = PermissionReply;
            this.m_PermissionEdit = PermissionEdit;
            this.m_PermissionDelete = PermissionDelete;
            this.m_PermissionCreatePoll = PermissionCreatePoll;
            this.m_PermissionVote = PermissionVote;
            this.m_PermissionAttachment = PermissionAttachment;
            this.m_PermissionManage = PermissionManage;
            this.m_ForumPermissionsID = ForumPermissionsID;
        }
        /// <summary>
        /// Returns a fresh 13-name array on each call, built in the same sequence as the
        /// constructor parameters.
        /// </summary>
        public string[] BBS_ForumPermissionsList()
        {
            string[] col = { "ForumID", "RoleID", "PermissionView", "PermissionRead", "PermissionPost", "PermissionReply", "PermissionEdit", "PermissionDelete", "PermissionCreatePoll", "PermissionVote", "PermissionAttachment", "PermissionManage", "ForumPermissionsID" };
            return col;
        }
        public int ForumID
        {
            set { m_ForumID = value; }
            get { return m_ForumID; }
        }
        public int RoleID
        {
            set { m_RoleID = value; }
            get { return m_RoleID; }
        }
        public int PermissionView
        {
            set { m_PermissionView = value; }
            get { return m_PermissionView; }
        }
        public int PermissionRead
        {
            set { m_PermissionRead = value; }
            get { return m_PermissionRead; }
        }
        public int PermissionPost
        {
            set { m_PermissionPost = value; }
            get { return m_PermissionPost; }
        }
        public int PermissionReply
        {
            set { m_PermissionReply = value; }
            get { return m_PermissionReply; }
        }
        public int PermissionEdit
        {
            set { m_PermissionEdit = value; }
            get { return m_PermissionEdit; }
        }
        public int PermissionDelete
        {
            set { m_PermissionDelete = value; }
            get { return m_PermissionDelete; }
        }
        public int PermissionCreatePoll
        {
            set { m_PermissionCreatePoll = value; }
            get { return m_PermissionCreatePoll; }
        }
        public int PermissionVote
        {
            set { m_PermissionVote = value; }
            get { return m_PermissionVote; }
        }
        public int PermissionAttachment
        {
            set { m_PermissionAttachment = value; }
            get { return m_PermissionAttachment; }
        }
        public int PermissionManage
        {
            set { m_PermissionManage = value; }
            get { return m_PermissionManage; }
        }
        public int ForumPermissionsID
        {
            set { m_ForumPermissionsID = value; }
            get { return m_ForumPermissionsID; }
        }
        #endregion Model
    }
}

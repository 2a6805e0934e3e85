/*
 * Business-layer front for BBS_Groups records. Most calls pass straight to a factory-created
 * data-access object shared by all instances: insert, update, delete, lookup by record or group
 * ID, listings, the next group number and a forum count. One update overload instead runs its own
 * parameterised UPDATE on zl_bbs_groups through PlugHelper, so it does not go through that object.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Groups 的摘要说明
    /// </summary>
    public class B_BBS_Groups
    {
        /// <summary>
        /// Static and created once by the factory; every method here except the two-argument
        /// GetUpdate goes through it.
        /// </summary>
        private static readonly ID_BBS_Groups dal = IDal.CreateBBS_Groups();
        public B_BBS_Groups()
        {
        }
        public int GetInsert(M_BBS_Groups bbsGroups)
        {
            return dal.GetInsert(bbsGroups);
        }
        public bool GetUpdate(M_BBS_Groups bbsGroups)
        {
            return dal.GetUpdate(bbsGroups);
        }
        /// <summary>
        /// This overload skips the data-access object and runs its own UPDATE on zl_bbs_groups. The
        /// type argument is never read. Nothing is returned, so the caller gets no row count or
        /// success flag.
        /// </summary>
        public void GetUpdate(M_BBS_Groups bbsgroups, string type)
        {
            string strSql = "update zl_bbs_groups set groupname=@groupname,sortorder=@sortorder," +
                " groupdescription=@groupdescription,forumcolumns=@forumcolumns," +
                "moderated=@moderated where groupid=@groupid";
            // Null strings are sent as empty strings, because a SqlParameter whose value is C#
            // null counts as not supplied rather than as SQL NULL. The numeric and flag fields are
            // sent as they are, and GroupID picks the row to change.
            SqlParameter[] sp = new SqlParameter[]
            {
                new SqlParameter("@groupname", (object)bbsgroups.GroupName ?? ""),
                new SqlParameter("@sortorder", bbsgroups.SortOrder),
                new SqlParameter("@groupdescription", (object)bbsgroups.GroupDescription ?? ""),
                new SqlParameter("@forumcolumns", bbsgroups.ForumColumns),
                new SqlParameter("@moderated", bbsgroups.Moderated),
                new SqlParameter("@groupid", bbsgroups.GroupID)
            };
            // Executes the statement as plain command text with the parameter array above.
            PlugHelper.ExecuteNonQuery(CommandType.Text, strSql, sp);
        }

        /// <summary>
        /// 有序，子标点
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable Select_ghAll(int gid)
        {
            return dal.Select_ghAll(gid);
        }
        public bool DeleteByGroupID(int BBS_GroupsID)
        {
            return dal.DeleteByGroupID(BBS_GroupsID);
        }
        public M_BBS_Groups GetSelect(int BBS_GroupsID)
        {
            return dal.GetSelect(BBS_GroupsID);
        }
        public M_BBS_Groups GetGroupByGID(int gid)
        {
            return dal.GetGroupByGID(gid);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 轻量级
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All(int Gid)
        {
            // The integer overload is passed to the data layer as its Gid argument.
            return dal.Select_All(Gid);
        }
        public int GetNewGroup()
        {
            // The value is whatever number the data layer computes for a new group; this method
            // adds nothing to it.
            return dal.GetNewGroup();
        }

        public int GetForumCount(int gid)
        {
            // Forwards the group ID and returns the data layer's count unchanged.
            return dal.GetForumCount(gid);
        }
    }
}

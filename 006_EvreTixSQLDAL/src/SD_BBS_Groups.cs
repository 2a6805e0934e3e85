/*
 * Reads and writes rows of the ZL_BBS_Groups table as M_BBS_Groups entities, and counts related
 * rows in ZL_BBS_Forums. Writes get their parameters either from GetParameters, whose eight
 * entries cover every column, or from an inline array. Reads either return a DataTable from
 * PlugHelper or map one reader row through GetInfoFromReader, which closes the reader it is given,
 * so each reader path maps at most one row. Lookups that find nothing differ: GetSelect returns an
 * empty entity, while GetGroupByGID returns null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类。
    /// </summary>
    public class SD_BBS_Groups : EvreTix.IDAL.ID_BBS_Groups
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SD_BBS_Groups()
        { }

        #region 函数扩展区

        // <summary>
        // 增加一条数据
        // </summary>
        // <param name="bbsgroups">M_BBS_Groups 实体类</param>
        public int GetInsert(M_BBS_Groups bbsgroups)
        {
            // The column list leaves out GroupID, so the @GroupID entry that GetParameters also
            // supplies is not referenced. No identity is selected, so the caller gets ExecuteSql's
            // outcome passed through ObjectToInt32, not the new key.
            string strSql = "INSERT INTO ZL_BBS_Groups ([GroupName],[SortOrder],[GroupDescription],[ForumColumns],[Moderated],[GID],[Remarks]) VALUES (@GroupName,@SortOrder,@GroupDescription,@ForumColumns,@Moderated,@GID,@Remarks)";

            SqlParameter[] parm = GetParameters(bbsgroups);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(strSql, parm));
        }


        // <summary>
        // 更新一条数据
        // </summary>
        // <param name="bbsgroups">M_BBS_Groups 实体类</param>
        public bool GetUpdate(M_BBS_Groups bbsgroups)
        {
            // Rewrites all seven data columns of the row whose GroupID matches, so every field of
            // the entity must hold its intended value, not only the changed ones.
            string strSql = "UPDATE [dbo].[ZL_BBS_Groups] SET [GroupName] = @GroupName,[SortOrder] = @SortOrder,[GroupDescription] = @GroupDescription,[ForumColumns] = @ForumColumns,[Moderated] = @Moderated,[GID]=@GID,[Remarks]=@Remarks WHERE [GroupID] = @GroupID";

            SqlParameter[] parm = GetParameters(bbsgroups);
            // ExecuteSql's boolean outcome is returned as is.
            return PlugHelper.ExecuteSql(strSql, parm);

        }
        /// <summary>
        /// The type argument does not enter the statement, and only five columns are set, so GID
        /// and Remarks keep their stored values.
        /// </summary>
        public void GetUpdate(M_BBS_Groups bbsgroups, string type)
        {
            string str = "update zl_bbs_groups set groupname=@GroupName,sortorder=@SortOrder, groupdescription=@GroupDescription,forumcolumns=@ForumColumns,moderated=@Moderated where groupid=@GroupID";
            // A null GroupName, GroupDescription or Moderated is sent as an empty string;
            // SortOrder, ForumColumns and GroupID go through boxed as they are.
            SqlParameter[] parm = new SqlParameter[]{
                new SqlParameter("@GroupName", (object)bbsgroups.GroupName ?? ""),
                new SqlParameter("@SortOrder", (object)bbsgroups.SortOrder),
                new SqlParameter("@GroupDescription", (object)bbsgroups.GroupDescription ?? ""),
                new SqlParameter("@ForumColumns", (object)bbsgroups.ForumColumns),
                new SqlParameter("@Moderated", (object)bbsgroups.Moderated ?? ""),
                new SqlParameter("@GroupID", (object)bbsgroups.GroupID)
            };
            // The result of ExecuteNonQuery is discarded, so callers learn nothing about whether a
            // row with that GroupID existed.
            PlugHelper.ExecuteNonQuery(CommandType.Text, str, parm);
        }

        // <summary>
        // 删除一条数据
        // </summary>
        // <param name="GroupID">GroupID</param>
        public bool DeleteByGroupID(int GroupID)
        {
            // Removes only the matching group row; this statement does not touch forums in
            // ZL_BBS_Forums that carry the same GroupID.
            string strSql = "DELETE FROM [dbo].[ZL_BBS_Groups] WHERE [GroupID] = @GroupID";

            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@GroupID", SqlDbType.Int,4)
					};
            parm[0].Value = GroupID;

            return PlugHelper.ExecuteSql(strSql, parm);

        }


        // <summary>
        // 得到一个对象实体
        // </summary>
        // <param name="">GroupID</param>
        public M_BBS_Groups GetSelect(int GroupID)
        {
            string strSql = "SELECT [GroupID],[GroupName],[SortOrder],[GroupDescription],[ForumColumns],[Moderated],[GID],[Remarks] FROM [dbo].[ZL_BBS_Groups] WHERE [GroupID] = @GroupID";

            // A typed Int parameter of size 4 whose value is assigned after construction.
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@GroupID", SqlDbType.Int,4)
					};
            parm[0].Value = GroupID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader maps the current row and then closes the reader, so
                    // nothing more can be read from rdr after this call.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When nothing matches, a default-constructed entity is returned instead of
                    // null, so a null check cannot detect the miss.
                    return new M_BBS_Groups();
                }
            }
        }
        public DataTable Select_All()
        {
            // Rows whose SortOrder is 0 are left out of this list.
            string strSql = "SELECT [GroupID],[GroupName],[SortOrder],[GroupDescription],[ForumColumns],[Moderated],[GID],[Remarks] FROM [dbo].[ZL_BBS_Groups] where sortorder!=0";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
        public DataTable Select_ghAll(int gid)
        {
            // Filters on the GroupID column, even though the argument is named gid, and returns
            // every column of the table.
            string str = "select * from zl_bbs_groups where groupid=@groupid";
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@groupid",gid)
            };
            return PlugHelper.ExecuteTable(CommandType.Text, str, parameters);
        }
        public DataTable Select_All(int Gid)
        {
            // Uses the same GroupID filter as Select_ghAll, not the GID column, but lists the
            // columns explicitly and passes a typed Int parameter.
            string strSql = "SELECT [GroupID],[GroupName],[SortOrder],[GroupDescription],[ForumColumns],[Moderated],[GID],[Remarks] FROM [dbo].[ZL_BBS_Groups] where GroupID=@Gid";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@Gid", SqlDbType.Int,4)
					};
            parm[0].Value = Gid;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parm);
        }
        public int GetNewGroup()
        {
            // Gives the highest GroupID currently stored; for example, with groups 3 and 7 in the
            // table it returns 7.
            string str = "SELECT max(GroupID) FROM ZL_BBS_Groups";
            int n = PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, str));
            return n;
        }
        public int GetForumCount(int gid)
        {
            // Counts the rows of ZL_BBS_Forums whose GroupID equals gid.
            string str = "SELECT count(*) FROM ZL_BBS_Forums where GroupID=@GroupID";
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@GroupID",gid)
            };
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, str, parameters));
        }

        public M_BBS_Groups GetGroupByGID(int gid)
        {
            // Matches the gid column, unlike Select_All(int), which matches GroupID; only the
            // first row the reader returns is mapped.
            string strSql = "select * from zl_bbs_groups where gid=@gid";
            SqlParameter[] parm = new SqlParameter[]{
                new SqlParameter("@gid",gid)
            };
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                // When nothing matches, this method returns null, unlike GetSelect, which returns
                // an empty entity.
                if (rdr.Read())
                {
                    M_BBS_Groups model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                    return null;
            }
        }
        #endregion

        #region  SqlParameter[]

        private static SqlParameter[] GetParameters(M_BBS_Groups BBS_Groupsinfo)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@GroupID", SqlDbType.Int,4),
			new SqlParameter("@GroupName", SqlDbType.NVarChar,255),
			new SqlParameter("@SortOrder", SqlDbType.Int,4),
			new SqlParameter("@GroupDescription", SqlDbType.NText),
			new SqlParameter("@ForumColumns", SqlDbType.Int,4),
			new SqlParameter("@Moderated", SqlDbType.NVarChar,255),
            new SqlParameter("@GID",SqlDbType.Int,4),
            new SqlParameter("@Remarks",SqlDbType.NVarChar,255)
					};
            parameters[0].Value = BBS_Groupsinfo.GroupID;
            parameters[1].Value = BBS_Groupsinfo.GroupName;
            parameters[2].Value = BBS_Groupsinfo.SortOrder;
            parameters[3].Value = BBS_Groupsinfo.GroupDescription;
            parameters[4].Value = BBS_Groupsinfo.ForumColumns;
            parameters[5].Value = BBS_Groupsinfo.Moderated;
            parameters[6].Value = BBS_Groupsinfo.GID;
            parameters[7].Value = BBS_Groupsinfo.Remarks;
            return parameters;
        }

        #endregion

        #region  实体从dataReader

        /// <summary>
        /// Reads columns by name, so the query that feeds it must return all eight columns. Numeric
        /// fields go through DataConverter.CLng from their text, except GID, which is passed the
        /// raw column value.
        /// </summary>
        private static M_BBS_Groups GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Groups Rowsinfo = new M_BBS_Groups();
            Rowsinfo.GroupID = DataConverter.CLng(rdr["GroupID"].ToString());
            Rowsinfo.GroupName = rdr["GroupName"].ToString();
            Rowsinfo.SortOrder = DataConverter.CLng(rdr["SortOrder"].ToString());
            Rowsinfo.GroupDescription = rdr["GroupDescription"].ToString();
            Rowsinfo.ForumColumns = DataConverter.CLng(rdr["ForumColumns"].ToString());
            Rowsinfo.Moderated = rdr["Moderated"].ToString();
            Rowsinfo.GID = DataConverter.CLng(rdr["GID"]);
            Rowsinfo.Remarks = rdr["Remarks"].ToString();

            // The reader is closed here on behalf of the caller, which ends any further reads on
            // it.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }

        #endregion

        #region  实体从数据表


        /// <summary>
        /// Maps only Rows[0]: an empty table yields a default entity, and any further rows are
        /// ignored.
        /// </summary>
        private static M_BBS_Groups GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Groups aa = new M_BBS_Groups();
            if (Rowsinfo.Rows.Count > 0)
            {
                aa.GroupID = DataConverter.CLng(Rowsinfo.Rows[0]["GroupID"].ToString());
                aa.GroupName = Rowsinfo.Rows[0]["GroupName"].ToString();
                aa.SortOrder = DataConverter.CLng(Rowsinfo.Rows[0]["SortOrder"].ToString());
                aa.GroupDescription = Rowsinfo.Rows[0]["GroupDescription"].ToString();
                aa.ForumColumns = DataConverter.CLng(Rowsinfo.Rows[0]["ForumColumns"].ToString());
                aa.Moderated = Rowsinfo.Rows[0]["Moderated"].ToString();
                aa.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                aa.Remarks = Rowsinfo.Rows[0]["Remarks"].ToString();

            }

            return aa;
        }



        #endregion
    }
}

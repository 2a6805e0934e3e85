/*
 * Maps rows of the ZL_BBS_ForumPermissions table to and from M_BBS_ForumPermissions objects
 * through parameterized SQL run by PlugHelper. Writes go through GetParameters, which binds every
 * model field to a named parameter, so the insert and both updates share one array. Single-row
 * reads go through GetInfoFromReader. List reads return a DataTable straight from PlugHelper. The
 * class holds no state, so each call stands alone and instances can be created freely.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.Common;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Implements ID_BBS_ForumPermissions. Each row pairs one ForumID and one RoleID with ten
	/// integer permission columns and is keyed by ForumPermissionsID.
	/// </summary>
	public  class SD_BBS_ForumPermissions : ID_BBS_ForumPermissions
	{
        // 构造函数
        public SD_BBS_ForumPermissions()
        {  
        }

        /// <summary>
        /// ZL_BBS_ForumPermissions Add one record
        /// </summary>
        public int GetInsert(M_BBS_ForumPermissions bbsforumpermissions)
        {
            // The column list leaves out ForumPermissionsID, so the table supplies the key. No
            // identity select follows the INSERT.
            string cmdText = "INSERT INTO [dbo].[ZL_BBS_ForumPermissions] ([ForumID],[RoleID],[PermissionView],[PermissionRead],[PermissionPost],[PermissionReply],[PermissionEdit],[PermissionDelete],[PermissionCreatePoll],[PermissionVote],[PermissionAttachment],[PermissionManage]) VALUES (@ForumID,@RoleID,@PermissionView,@PermissionRead,@PermissionPost,@PermissionReply,@PermissionEdit,@PermissionDelete,@PermissionCreatePoll,@PermissionVote,@PermissionAttachment,@PermissionManage)";
            // The array also carries @ForumPermissionsID, which this INSERT never references.
            // Parameters bind by name, so only the ones named in the statement take effect.
            SqlParameter[] parameters = GetParameters(bbsforumpermissions);
		    // The result is whatever ObjectToInt32 makes of ExecuteSql's return value, not a
		    // generated key.
		    return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(cmdText, parameters));
        }

        /// <summary>
        /// ZL_BBS_ForumPermissions Update one record
        /// </summary>
        public bool GetUpdate(M_BBS_ForumPermissions bbsforumpermissions)
        {
            // Rewrites all twelve data columns of the row named by the model's ForumPermissionsID,
            // ForumID and RoleID included. The WHERE clause is the only filter, so the model must
            // carry the ID of an existing row or nothing is updated.
            string cmdText = "UPDATE [dbo].[ZL_BBS_ForumPermissions] SET [ForumID] = @ForumID,[RoleID] = @RoleID,[PermissionView] = @PermissionView,[PermissionRead] = @PermissionRead,[PermissionPost] = @PermissionPost,[PermissionReply] = @PermissionReply,[PermissionEdit] = @PermissionEdit,[PermissionDelete] = @PermissionDelete,[PermissionCreatePoll] = @PermissionCreatePoll,[PermissionVote] = @PermissionVote,[PermissionAttachment] = @PermissionAttachment,[PermissionManage] = @PermissionManage WHERE [ForumPermissionsID] = @ForumPermissionsID";
            SqlParameter[] parameters = GetParameters(bbsforumpermissions);
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_BBS_ForumPermissions Update one record
        /// </summary>
        public bool GetUpdateByID(M_BBS_ForumPermissions bbsforumpermissions)
        {
            // Differs from GetUpdate only in leaving ForumID and RoleID alone. The same full
            // parameter array is bound, but only the ten permission columns and the key are
            // referenced, so changes to ForumID or RoleID on the model are ignored here.
            string cmdText = "UPDATE [dbo].[ZL_BBS_ForumPermissions] SET [PermissionView] = @PermissionView,[PermissionRead] = @PermissionRead,[PermissionPost] = @PermissionPost,[PermissionReply] = @PermissionReply,[PermissionEdit] = @PermissionEdit,[PermissionDelete] = @PermissionDelete,[PermissionCreatePoll] = @PermissionCreatePoll,[PermissionVote] = @PermissionVote,[PermissionAttachment] = @PermissionAttachment,[PermissionManage] = @PermissionManage WHERE [ForumPermissionsID] = @ForumPermissionsID";
            SqlParameter[] parameters = GetParameters(bbsforumpermissions);
            return PlugHelper.ExecuteSql(cmdText, parameters);
        }
        /// <summary>
        /// ZL_BBS_ForumPermissions delete one record
        /// </summary>
        public bool DeleteByGroupID(int ForumPermissionsID)
        {
            // Deletes the one row whose ForumPermissionsID equals the argument. No group column is
            // involved, whatever the method name says.
            string cmdText = "DELETE FROM [dbo].[ZL_BBS_ForumPermissions] WHERE [ForumPermissionsID] = @ForumPermissionsID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ForumPermissionsID", SqlDbType.Int, 4),};
			parameters[0].Value = ForumPermissionsID;
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_BBS_ForumPermissions Select one record
        /// </summary>
        public M_BBS_ForumPermissions GetSelect(int ForumPermissionsID)
        {
            // ForumPermissionsID comes last in the list. GetInfoFromReader reads columns by name,
            // so the order here does not affect the mapping.
            string cmdText = "SELECT [ForumID],[RoleID],[PermissionView],[PermissionRead],[PermissionPost],[PermissionReply],[PermissionEdit],[PermissionDelete],[PermissionCreatePoll],[PermissionVote],[PermissionAttachment],[PermissionManage],[ForumPermissionsID] FROM [dbo].[ZL_BBS_ForumPermissions] WHERE [ForumPermissionsID] = @ForumPermissionsID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ForumPermissionsID", SqlDbType.Int, 4),};
			parameters[0].Value = ForumPermissionsID;
			using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
			{
				// Only the first row is mapped. When nothing matches, a new M_BBS_ForumPermissions
				// with default values is returned instead of null, so callers always get an object
				// back.
				if (rdr.Read())
				{
					// GetInfoFromReader closes and disposes the reader before returning, and the
					// enclosing using block then disposes it again.
					return GetInfoFromReader(rdr);
				}
                else
                {
                    return new M_BBS_ForumPermissions();
                }
			}
        }

        /// <summary>
        /// ZL_BBS_ForumPermissions Select ALL
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ForumID],[RoleID],[PermissionView],[PermissionRead],[PermissionPost],[PermissionReply],[PermissionEdit],[PermissionDelete],[PermissionCreatePoll],[PermissionVote],[PermissionAttachment],[PermissionManage],[ForumPermissionsID] FROM [dbo].[ZL_BBS_ForumPermissions]";
            // Returns every row with no filter or ordering. The parameter list is null because the
            // query has no placeholders.
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        //得到版块组权限
        public DataTable GetForumPermissionsByRoleID(int RoleID)
        {
            // select * returns every column for each row with that RoleID. There may be several
            // such rows when the role has entries for more than one forum.
            string sql = "select * from ZL_BBS_ForumPermissions where RoleID=@RoleID";
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@RoleID", SqlDbType.Int, 4)
            };
            parameters[0].Value = RoleID;
            return PlugHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// common relative call parameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_ForumPermissions BBS_ForumPermissionsinfo)
        {
            // Each int parameter is declared with size 4. The indexes in the assignments below
            // must match positions in this array, so a new column has to be added in both places
            // at the same index.
            SqlParameter[] parameters = {
			new SqlParameter("@ForumID", SqlDbType.Int,4),
			new SqlParameter("@RoleID", SqlDbType.Int,4),
			new SqlParameter("@PermissionView", SqlDbType.Int,4),
			new SqlParameter("@PermissionRead", SqlDbType.Int,4),
			new SqlParameter("@PermissionPost", SqlDbType.Int,4),
			new SqlParameter("@PermissionReply", SqlDbType.Int,4),
			new SqlParameter("@PermissionEdit", SqlDbType.Int,4),
			new SqlParameter("@PermissionDelete", SqlDbType.Int,4),
			new SqlParameter("@PermissionCreatePoll", SqlDbType.Int,4),
			new SqlParameter("@PermissionVote", SqlDbType.Int,4),
			new SqlParameter("@PermissionAttachment", SqlDbType.Int,4),
			new SqlParameter("@PermissionManage", SqlDbType.Int,4),
			new SqlParameter("@ForumPermissionsID", SqlDbType.Int,4)};
			// Values are copied straight from the model with no checks. A model left at its
			// defaults is written as-is.
			parameters[0].Value = BBS_ForumPermissionsinfo.ForumID;
			parameters[1].Value = BBS_ForumPermissionsinfo.RoleID;
			parameters[2].Value = BBS_ForumPermissionsinfo.PermissionView;
			parameters[3].Value = BBS_ForumPermissionsinfo.PermissionRead;
			parameters[4].Value = BBS_ForumPermissionsinfo.PermissionPost;
			parameters[5].Value = BBS_ForumPermissionsinfo.PermissionReply;
			parameters[6].Value = BBS_ForumPermissionsinfo.PermissionEdit;
			parameters[7].Value = BBS_ForumPermissionsinfo.PermissionDelete;
			parameters[8].Value = BBS_ForumPermissionsinfo.PermissionCreatePoll;
			parameters[9].Value = BBS_ForumPermissionsinfo.PermissionVote;
			parameters[10].Value = BBS_ForumPermissionsinfo.PermissionAttachment;
			parameters[11].Value = BBS_ForumPermissionsinfo.PermissionManage;
			// @ForumPermissionsID is used only by the WHERE clause of the two UPDATE statements.
			parameters[12].Value = BBS_ForumPermissionsinfo.ForumPermissionsID;
			return parameters; 
        }

        /// <summary>
        /// Maps the reader's current row by column name, going through each value's string form. A
        /// NULL arrives as DBNull, whose ToString is the empty string, before DataConverter.CLng
        /// converts it. The method closes the reader, so call it only after Read has returned true,
        /// and read no further rows afterwards.
        /// </summary>
        private static M_BBS_ForumPermissions GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_ForumPermissions  BBS_ForumPermissionsinfo = new M_BBS_ForumPermissions ();
            BBS_ForumPermissionsinfo.ForumID = DataConverter.CLng(rdr["ForumID"].ToString());
            BBS_ForumPermissionsinfo.RoleID = DataConverter.CLng(rdr["RoleID"].ToString());
            BBS_ForumPermissionsinfo.PermissionView = DataConverter.CLng(rdr["PermissionView"].ToString());
            BBS_ForumPermissionsinfo.PermissionRead = DataConverter.CLng(rdr["PermissionRead"].ToString());
            BBS_ForumPermissionsinfo.PermissionPost = DataConverter.CLng(rdr["PermissionPost"].ToString());
            BBS_ForumPermissionsinfo.PermissionReply = DataConverter.CLng(rdr["PermissionReply"].ToString());
            BBS_ForumPermissionsinfo.PermissionEdit = DataConverter.CLng(rdr["PermissionEdit"].ToString());
            BBS_ForumPermissionsinfo.PermissionDelete = DataConverter.CLng(rdr["PermissionDelete"].ToString());
            BBS_ForumPermissionsinfo.PermissionCreatePoll = DataConverter.CLng(rdr["PermissionCreatePoll"].ToString());
            BBS_ForumPermissionsinfo.PermissionVote = DataConverter.CLng(rdr["PermissionVote"].ToString());
            BBS_ForumPermissionsinfo.PermissionAttachment = DataConverter.CLng(rdr["PermissionAttachment"].ToString());
            BBS_ForumPermissionsinfo.PermissionManage = DataConverter.CLng(rdr["PermissionManage"].ToString());
            BBS_ForumPermissionsinfo.ForumPermissionsID = DataConverter.CLng(rdr["ForumPermissionsID"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_ForumPermissionsinfo;
        }

        /// <summary>
        /// Performs the same mapping as GetInfoFromReader but from a DataTable. Only Rows[0] is
        /// read, and any later rows are ignored.
        /// </summary>
        private static M_BBS_ForumPermissions GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_ForumPermissions BBS_ForumPermissionsinfo = new M_BBS_ForumPermissions();
            // An empty table skips the mapping and returns a model with default values rather than
            // null.
            if (Rowsinfo.Rows.Count > 0)
            {
	            BBS_ForumPermissionsinfo.ForumID = DataConverter.CLng(Rowsinfo.Rows[0]["ForumID"].ToString());
	            BBS_ForumPermissionsinfo.RoleID = DataConverter.CLng(Rowsinfo.Rows[0]["RoleID"].ToString());
	            BBS_ForumPermissionsinfo.PermissionView = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionView"].ToString());
	            BBS_ForumPermissionsinfo.PermissionRead = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionRead"].ToString());
	            BBS_ForumPermissionsinfo.PermissionPost = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionPost"].ToString());
	            BBS_ForumPermissionsinfo.PermissionReply = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionReply"].ToString());
	            BBS_ForumPermissionsinfo.PermissionEdit = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionEdit"].ToString());
	            BBS_ForumPermissionsinfo.PermissionDelete = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionDelete"].ToString());
	            BBS_ForumPermissionsinfo.PermissionCreatePoll = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionCreatePoll"].ToString());
	            BBS_ForumPermissionsinfo.PermissionVote = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionVote"].ToString());
	            BBS_ForumPermissionsinfo.PermissionAttachment = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionAttachment"].ToString());
	            BBS_ForumPermissionsinfo.PermissionManage = DataConverter.CLng(Rowsinfo.Rows[0]["PermissionManage"].ToString());
	            BBS_ForumPermissionsinfo.ForumPermissionsID = DataConverter.CLng(Rowsinfo.Rows[0]["ForumPermissionsID"].ToString());
            }
            return BBS_ForumPermissionsinfo;
        }

        #region extended code

        #endregion
    }
}

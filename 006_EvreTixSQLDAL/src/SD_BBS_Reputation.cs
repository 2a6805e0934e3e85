/*
 * Maps rows of [dbo].[ZL_BBS_Reputation] to and from M_BBS_Reputation using parameterized SQL text
 * run through PlugHelper. Insert and update share one parameter builder, GetParameters, so both
 * bind all seven fields including the key. The select path reads a single row through
 * GetInfoFromReader, which closes the reader it is handed. A missing row comes back as a fresh
 * entity, not null. Every value read is first turned into a string, and DataConverter then
 * converts numbers and dates back into typed values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// ZL_BBS_Reputation 数据库处理类.
    /// </summary>
    public class SD_BBS_Reputation : ID_BBS_Reputation
    {
        #region Public constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public SD_BBS_Reputation() { }
        #endregion

        #region Insert

        /// <summary>
        /// 添加操作
        /// </summary>
        /// <param name="bbsreputation">对应实体</param>
        /// <returns>所影响的行数</returns>
        public int GetInsert(M_BBS_Reputation bbsreputation)
        {
            // The column list leaves out [ReputationID], so this statement does not write the key
            // that GetParameters also binds.
            const string SQL_QUERY_INSERT = "INSERT INTO [dbo].[ZL_BBS_Reputation] ([Reputation],[CommentFor],[CommentBy],[Comment],[IPAddress],[DateCreated]) VALUES (@Reputation,@CommentFor,@CommentBy,@Comment,@IPAddress,@DateCreated)";
            SqlParameter[] Parameters = GetParameters(bbsreputation);
            // No identity is selected back. The int comes only from converting what
            // PlugHelper.ExecuteSql reports, which is the same call whose result GetUpdate returns
            // directly as a bool.
            return PlugHelper.ObjectToInt32((PlugHelper.ExecuteSql(SQL_QUERY_INSERT, Parameters)));
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新操作
        /// </summary>
        /// <param name="bbsreputation">对应实体</param>
        /// <returns>是否成功</returns>
        public bool GetUpdate(M_BBS_Reputation bbsreputation)
        {
            // Every non-key column is overwritten with whatever the entity holds, so a partly
            // filled entity writes its default values over stored data. The WHERE clause uses
            // @ReputationID from the same parameter array.
            const string SQL_QUERY_UPDATE = "UPDATE [dbo].[ZL_BBS_Reputation] SET [Reputation] = @Reputation,[CommentFor] = @CommentFor,[CommentBy] = @CommentBy,[Comment] = @Comment,[IPAddress] = @IPAddress,[DateCreated] = @DateCreated WHERE [ReputationID] = @ReputationID";
            SqlParameter[] Parameters = GetParameters(bbsreputation);
            return PlugHelper.ExecuteSql(SQL_QUERY_UPDATE, Parameters);
        }
        #endregion

        #region Delete

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="ReputationID">ID</param>
        /// <returns>是否成功</returns>
        public bool DeleteByGroupID(int ReputationID)
        {
            // Deletes by [ReputationID] even though the method name says GroupID. An ID that
            // matches nothing deletes no row.
            const string SQL_QUERY_DELETE = "DELETE FROM [dbo].[ZL_BBS_Reputation] WHERE [ReputationID] = @ReputationID";
            SqlParameter[] Parameters =
                                {
				new SqlParameter("@ReputationID", SqlDbType.Int,4),
		      
				};
            Parameters[0].Value = ReputationID;
            return PlugHelper.ExecuteSql(SQL_QUERY_DELETE, Parameters);
        }

        #endregion

        #region Select
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="ReputationID">ID</param>
        /// <returns>数据实体</returns>
        public M_BBS_Reputation GetSelect(int ReputationID)
        {
            const string SQL_QUERY_SELECT = "SELECT [ReputationID],[Reputation],[CommentFor],[CommentBy],[Comment],[IPAddress],[DateCreated] FROM [dbo].[ZL_BBS_Reputation] WHERE [ReputationID] = @ReputationID";
            SqlParameter[] Parameters ={
				new SqlParameter("@ReputationID", SqlDbType.Int,4),
		     };
            Parameters[0].Value = ReputationID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, SQL_QUERY_SELECT, Parameters))
            {
                // Only the first row read is mapped.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // Absence is signalled by an unpopulated entity rather than null, so callers
                    // must check a field such as ReputationID instead of testing for null.
                    return new M_BBS_Reputation();
                }
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>包含数据的 System.Data.DataTable</returns>
        public DataTable Select_All()
        {
            const string SQL_QUERY_SELECT = "SELECT [ReputationID],[Reputation],[CommentFor],[CommentBy],[Comment],[IPAddress],[DateCreated] FROM [dbo].[ZL_BBS_Reputation]";
            return PlugHelper.ExecuteTable(CommandType.Text, SQL_QUERY_SELECT);
        }
        #endregion


        #region ParSeter
        private static SqlParameter[] GetParameters(M_BBS_Reputation BBS_Reputationinfo)
        {
            SqlParameter[] Parameters = {
				new SqlParameter("@ReputationID", SqlDbType.Int,4),
				new SqlParameter("@Reputation", SqlDbType.Int,4),
				new SqlParameter("@CommentFor", SqlDbType.NVarChar,50),
				new SqlParameter("@CommentBy", SqlDbType.NVarChar,50),
				new SqlParameter("@Comment", SqlDbType.NText),
				new SqlParameter("@IPAddress", SqlDbType.NVarChar,50),
				new SqlParameter("@DateCreated", SqlDbType.DateTime,8),
		                        };

            Parameters[0].Value = BBS_Reputationinfo.ReputationID;
            Parameters[1].Value = BBS_Reputationinfo.Reputation;
            Parameters[2].Value = BBS_Reputationinfo.CommentFor;
            Parameters[3].Value = BBS_Reputationinfo.CommentBy;
            Parameters[4].Value = BBS_Reputationinfo.Comment;
            Parameters[5].Value = BBS_Reputationinfo.IPAddress;
            Parameters[6].Value = BBS_Reputationinfo.DateCreated;

            return Parameters;
        }
        #endregion

        #region LoadInfo
        private static M_BBS_Reputation GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Reputation BBS_Reputationinfo = new M_BBS_Reputation();
            // DBNull.ToString() yields an empty string, so a NULL text column becomes "". For NULL
            // numeric and date columns, "" is what DataConverter receives.
            BBS_Reputationinfo.ReputationID = DataConverter.CLng(rdr["ReputationID"].ToString());
            BBS_Reputationinfo.Reputation = DataConverter.CLng(rdr["Reputation"].ToString());
            BBS_Reputationinfo.CommentFor = rdr["CommentFor"].ToString();
            BBS_Reputationinfo.CommentBy = rdr["CommentBy"].ToString();
            BBS_Reputationinfo.Comment = rdr["Comment"].ToString();
            BBS_Reputationinfo.IPAddress = rdr["IPAddress"].ToString();
            // DateCreated comes back as text and is parsed again by DataConverter.CDate, so the
            // result depends on how that string was formatted.
            BBS_Reputationinfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
            // The reader is closed here, so this must run only once per reader, after Read() has
            // moved to the row. The caller's using block then disposes an already-closed reader.
            rdr.Close();
            rdr.Dispose();
            return BBS_Reputationinfo;
        }
        private static M_BBS_Reputation GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Reputation BBS_Reputationinfo = new M_BBS_Reputation();
            // Only Rows[0] is read. An empty table leaves the fresh entity untouched.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_Reputationinfo.ReputationID = DataConverter.CLng(Rowsinfo.Rows[0]["ReputationID"].ToString());
                BBS_Reputationinfo.Reputation = DataConverter.CLng(Rowsinfo.Rows[0]["Reputation"].ToString());
                BBS_Reputationinfo.CommentFor = Rowsinfo.Rows[0]["CommentFor"].ToString();
                BBS_Reputationinfo.CommentBy = Rowsinfo.Rows[0]["CommentBy"].ToString();
                BBS_Reputationinfo.Comment = Rowsinfo.Rows[0]["Comment"].ToString();
                BBS_Reputationinfo.IPAddress = Rowsinfo.Rows[0]["IPAddress"].ToString();
                BBS_Reputationinfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
            }
            return BBS_Reputationinfo;
        }
        #endregion

    }
}

/*
 * Maps rows of ZL_BBS_FavoriteForums to M_BBS_FavoriteForums models and back, using parameterized
 * SQL run through PlugHelper. GetInsert and GetUpdate share the three parameters built by
 * GetParameters. The INSERT lists only OwnerUserName and ForumID, so the model's FavoriteID is not
 * written by an insert. GetSelect reads a single row through GetInfoFromReader, and Select_All
 * returns the whole table as a DataTable. The class keeps no state between calls, so calls may
 * come in any order.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    using EvreTix.IDAL;
   
	/// <summary>
	/// 数据访问类:SD_BBS_FavoriteForums
	/// </summary>
	public class SD_BBS_FavoriteForums:ID_BBS_FavoriteForums
	{
		public SD_BBS_FavoriteForums()
		{}

		#region  BasicMethod

        #region GetInsert
        /// <summary>
        /// Writes OwnerUserName and ForumID from the model. The value returned by
        /// PlugHelper.ExecuteSql is passed through PlugHelper.ObjectToInt32 to give the int result.
        /// </summary>
        public int GetInsert(M_BBS_FavoriteForums bbsfavoriteforums)
        {
            string sql="INSERT INTO [dbo].[ZL_BBS_FavoriteForums] ([OwnerUserName],[ForumID]) VALUES (@OwnerUserName,@ForumID)";
            
            SqlParameter[] Parameters = GetParameters(bbsfavoriteforums);
            return  PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sql, Parameters));
        }
        #endregion
        
        #region GetUpdate
        /// <summary>
        /// Overwrites both data columns of the row whose FavoriteID equals the model's FavoriteID,
        /// so the model must carry the key of an existing row. A key that matches no row changes
        /// nothing. The bool comes straight from PlugHelper.ExecuteSql.
        /// </summary>
        public bool GetUpdate(M_BBS_FavoriteForums bbsfavoriteforums)
        {
            string sql="UPDATE [dbo].[ZL_BBS_FavoriteForums] SET [OwnerUserName] = @OwnerUserName,[ForumID] = @ForumID WHERE [FavoriteID] = @FavoriteID";
            
            SqlParameter[] Parameters = GetParameters(bbsfavoriteforums);
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region DeleteByGroupID
        /// <summary>
        /// Removes the favorite row whose FavoriteID equals the argument. The key is sent as a
        /// 4-byte Int parameter.
        /// </summary>
        public bool DeleteByGroupID(int FavoriteID)
        {
            string sql="DELETE FROM [dbo].[ZL_BBS_FavoriteForums] WHERE [FavoriteID] = @FavoriteID";
            
            SqlParameter[] Parameters = new SqlParameter[]
            {
new SqlParameter("@FavoriteID", SqlDbType.Int,4){Value = FavoriteID}}
;
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region GetSelect
        /// <summary>
        /// Returns the row matching FavoriteID as a model. When nothing matches, it returns a
        /// freshly constructed model instead of null, so callers must inspect the fields rather
        /// than test for null.
        /// </summary>
        public M_BBS_FavoriteForums GetSelect(int FavoriteID)
        {
            string sql="SELECT [FavoriteID],[OwnerUserName],[ForumID] FROM [dbo].[ZL_BBS_FavoriteForums] WHERE [FavoriteID] = @FavoriteID";
            
            SqlParameter[] Parameters = new SqlParameter[]
			{
new SqlParameter("@FavoriteID", SqlDbType.Int,4){Value = FavoriteID}}
;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, Parameters))
            {
                // Read() moves to the first result row, and only that row is mapped even if more
                // rows match.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                   
                    return new M_BBS_FavoriteForums();
                }
            }
            
        }
        #endregion
        
        #region Select_All
        /// <summary>
        /// Returns every favorite row, with the three columns named in the query, as a DataTable.
        /// The query has no placeholders, so null is passed for the parameters.
        /// </summary>
        public DataTable Select_All()
        {
            string sql="SELECT [FavoriteID],[OwnerUserName],[ForumID] FROM [dbo].[ZL_BBS_FavoriteForums]";
            
            SqlParameter[] Parameters = null;

            return PlugHelper.ExecuteTable(CommandType.Text, sql, Parameters);

        }

        #endregion
        
        #region GetParameters
        /// <summary>
        /// Builds the parameter set shared by insert and update: FavoriteID and ForumID as 4-byte
        /// Int, and OwnerUserName as NVarChar(50). SqlClient binds parameters to the SQL text by
        /// name, so the array order does not matter.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_FavoriteForums BBS_FavoriteForumsinfo)
        {
            SqlParameter[] Parameters = new SqlParameter[]
            {    new SqlParameter("@FavoriteID", SqlDbType.Int,4){Value = BBS_FavoriteForumsinfo.FavoriteID},
                 new SqlParameter("@OwnerUserName", SqlDbType.NVarChar,50){Value = BBS_FavoriteForumsinfo.OwnerUserName},
                 new SqlParameter("@ForumID", SqlDbType.Int,4){Value = BBS_FavoriteForumsinfo.ForumID}};

            return Parameters;
        }
        #endregion
        
        #region GetInfoFromReader
        /// <summary>
        /// Fills the model from the reader's current row by column name. A NULL column becomes an
        /// empty string through ToString before any conversion. The reader is closed and disposed
        /// here, so no further rows can be read after this call, and the caller's using block
        /// disposes it again.
        /// </summary>
        private static M_BBS_FavoriteForums GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_FavoriteForums BBS_FavoriteForumsinfo = new M_BBS_FavoriteForums();
            
            BBS_FavoriteForumsinfo.FavoriteID = DataConverter.CLng(rdr["FavoriteID"].ToString());
            BBS_FavoriteForumsinfo.OwnerUserName = rdr["OwnerUserName"].ToString();
            BBS_FavoriteForumsinfo.ForumID = DataConverter.CLng(rdr["ForumID"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_FavoriteForumsinfo;
        }
        #endregion
        
        #region GetInfoFromDataTable
        /// <summary>
        /// Maps only row 0 of the table. With zero rows, the returned model is left as constructed.
        /// </summary>
        private static M_BBS_FavoriteForums GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_FavoriteForums BBS_FavoriteForumsinfo = new M_BBS_FavoriteForums();
            if (Rowsinfo.Rows.Count > 0)
            {
                
                BBS_FavoriteForumsinfo.FavoriteID = DataConverter.CLng(Rowsinfo.Rows[0]["FavoriteID"].ToString());
                BBS_FavoriteForumsinfo.OwnerUserName = Rowsinfo.Rows[0]["OwnerUserName"].ToString();
                BBS_FavoriteForumsinfo.ForumID = DataConverter.CLng(Rowsinfo.Rows[0]["ForumID"].ToString());
            }
            return BBS_FavoriteForumsinfo;
        }
        #endregion

        #endregion  BasicMethod
	}
}

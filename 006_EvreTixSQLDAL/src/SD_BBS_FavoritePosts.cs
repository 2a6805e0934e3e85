/*
 * Reads and writes rows of the ZL_BBS_FavoritePosts table through PlugHelper, each row tying an
 * owner user name to a post ID. GetParameters turns an entity into the three-parameter array
 * shared by insert and update. The reader and DataTable mappers turn a result row back into an
 * entity. A lookup that finds no row returns a new default entity, never null.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
/// <summary>
///ZL_BBS_FavoritePosts 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_BBS_FavoritePosts : ID_BBS_FavoritePosts
    {
        public SD_BBS_FavoritePosts()
        { }
        #region 添加 BBS_FavoritePosts


        /// <summary>
        /// Inserts only the owner name and post ID. The entity's FavoriteID is sent but left out of
        /// the column list, and the identity the database assigns is returned instead.
        /// </summary>
        public  int GetInsert(M_BBS_FavoritePosts bbsfavoriteposts)
        {
            const string sql = "INSERT INTO [dbo].[ZL_BBS_FavoritePosts] ([OwnerUserName],[PostID]) VALUES (@OwnerUserName,@PostID);SET @FavoriteID = SCOPE_IDENTITY()";

            SqlParameter[] parameters = GetParameters(bbsfavoriteposts);

            // Index 0 is @FavoriteID, which the batch overwrites with SCOPE_IDENTITY(). Marking it
            // Output lets that key travel back once ExecuteSql has run, so a new row given
            // FavoriteID 17 makes this method return 17. GetParameters must keep FavoriteID first
            // for this to work.
            parameters[0].Direction = ParameterDirection.Output;
            PlugHelper.ExecuteSql(sql, parameters);
            return PlugHelper.ObjectToInt32(parameters[0].Value);
        }
        #endregion

        #region 更新 BBS_FavoritePosts


        /// <summary>
        /// Changes OwnerUserName and PostID of the row whose FavoriteID equals the entity's
        /// FavoriteID, so the entity must carry an existing key.
        /// </summary>
        public  bool GetUpdate(M_BBS_FavoritePosts bbsfavoriteposts)
        {
            const string sql = "UPDATE [dbo].[ZL_BBS_FavoritePosts] SET [OwnerUserName] = @OwnerUserName,[PostID] = @PostID WHERE [FavoriteID] = @FavoriteID";

            SqlParameter[] parameters = GetParameters(bbsfavoriteposts);

            return PlugHelper.ExecuteSql(sql, parameters);
         }
        #endregion

        #region 删除 BBS_FavoritePosts


        public  bool DeleteByGroupID(int FavoriteID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_BBS_FavoritePosts] WHERE [FavoriteID] = @FavoriteID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@FavoriteID", SqlDbType.Int, 4)};
            param[0].Value = FavoriteID;

           return PlugHelper.ExecuteSql(sql, param);
        }
        #endregion

        #region 根据ID查找单个对象



        public  M_BBS_FavoritePosts GetSelect(int FavoriteID)
        {
            const string sql = "SELECT [FavoriteID],[OwnerUserName],[PostID] FROM [dbo].[ZL_BBS_FavoritePosts] WHERE [FavoriteID] = @FavoriteID";

            SqlParameter[] param = new SqlParameter[] 
            {
					new SqlParameter("@FavoriteID", SqlDbType.Int, 4)
			};

            param[0].Value = FavoriteID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // Read() is false when no row has this FavoriteID, and that case yields a new
                // default entity rather than null.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_BBS_FavoritePosts();
            }

        }
        #endregion

        #region 返回数据集

        public DataTable Select_All()
        {
            const string sql = "SELECT [FavoriteID],[OwnerUserName],[PostID] FROM [dbo].[ZL_BBS_FavoritePosts]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
        }
        #endregion

        #region 把实体类转换为数组


        /// <summary>
        /// The order FavoriteID, OwnerUserName, PostID is fixed because GetInsert addresses index
        /// 0. SqlClient cuts an OwnerUserName longer than the declared 50 characters to that size.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_FavoritePosts BBS_FavoritePostsinfo)
        {
            SqlParameter[] parameters = {
					
					new SqlParameter("@FavoriteID", SqlDbType.Int,4),
					
					new SqlParameter("@OwnerUserName", SqlDbType.NVarChar,50),
					
					new SqlParameter("@PostID", SqlDbType.Int,4)

				};

            parameters[0].Value = BBS_FavoritePostsinfo.FavoriteID;

            parameters[1].Value = BBS_FavoritePostsinfo.OwnerUserName;

            parameters[2].Value = BBS_FavoritePostsinfo.PostID;

            return parameters;
        }
        #endregion

        #region 把对象转换为实体


        /// <summary>
        /// Maps the current row by column name. Values pass through ToString first, so a NULL
        /// column reaches DataConverter as an empty string.
        /// </summary>
        private static M_BBS_FavoritePosts GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_FavoritePosts BBS_FavoritePostsinfo = new M_BBS_FavoritePosts();

            BBS_FavoritePostsinfo.FavoriteID = DataConverter.CLng(rdr["FavoriteID"].ToString());

            BBS_FavoritePostsinfo.OwnerUserName = rdr["OwnerUserName"].ToString();

            BBS_FavoritePostsinfo.PostID = DataConverter.CLng(rdr["PostID"].ToString());


            // The mapper closes the reader itself, so no further rows can be read after this call,
            // even though GetSelect's using block still holds it.
            rdr.Close();
            rdr.Dispose();

            return BBS_FavoritePostsinfo;
        }
        /// <summary>
        /// Maps only the first row of the table; an empty table gives a default entity.
        /// </summary>
        private static M_BBS_FavoritePosts GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_FavoritePosts BBS_FavoritePostsinfo = new M_BBS_FavoritePosts();
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_FavoritePostsinfo.FavoriteID = DataConverter.CLng(Rowsinfo.Rows[0]["FavoriteID"].ToString());

                BBS_FavoritePostsinfo.OwnerUserName = Rowsinfo.Rows[0]["OwnerUserName"].ToString();

                BBS_FavoritePostsinfo.PostID = DataConverter.CLng(Rowsinfo.Rows[0]["PostID"].ToString());

            }
            return BBS_FavoritePostsinfo;
        }
        #endregion
    }
}

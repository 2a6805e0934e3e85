/*
 * Reads and writes rows of the ZL_BBS_PostTags table, where each tag has a name, an enabled flag
 * stored as an int, a post count and two dates. Insert and update share one six-parameter array
 * from GetParameters. GetSelect maps a single row through GetInfoFromReader and falls back to a
 * default entity when nothing matches. The insert statement reads back no identity value.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
/// <summary>
///ZL_BBS_PostTags 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_BBS_PostTags : ID_BBS_PostTags
	{
		public SD_BBS_PostTags()
		{}
		#region 添加 BBS_PostTags

		 
        public int GetInsert(M_BBS_PostTags bbsposttags)
		{
            const string sql = "INSERT INTO [dbo].[ZL_BBS_PostTags] ([TagName],[IsEnabled],[TotalPosts],[MostRecentPostDate],[DateCreated]) VALUES (@TagName,@IsEnabled,@TotalPosts,@MostRecentPostDate,@DateCreated)";

            SqlParameter[] parameters = GetParameters(bbsposttags);

            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sql, parameters));
        }
		#endregion
		
		#region 更新 BBS_PostTags

		 
        /// <summary>
        /// Overwrites all five data columns, DateCreated and TotalPosts included, for the row
        /// matching TagID. An entity that was not loaded first replaces the stored values with its
        /// own.
        /// </summary>
        public bool GetUpdate(M_BBS_PostTags bbsposttags)
		{
            const string sql = "UPDATE [dbo].[ZL_BBS_PostTags] SET [TagName] = @TagName,[IsEnabled] = @IsEnabled,[TotalPosts] = @TotalPosts,[MostRecentPostDate] = @MostRecentPostDate,[DateCreated] = @DateCreated WHERE [TagID] = @TagID";

            SqlParameter[] parameters = GetParameters(bbsposttags);

            return PlugHelper.ExecuteSql(sql, parameters);
		 }
		#endregion
		
		#region 删除 BBS_PostTags

		 
        public bool DeleteByGroupID(int TagID)
		{
            const string sql = "DELETE FROM [dbo].[ZL_BBS_PostTags] WHERE [TagID] = @TagID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@TagID", SqlDbType.Int, 4)};
			param[0].Value = TagID;
			
           return PlugHelper.ExecuteSql(sql, param);
		}
		#endregion

		#region 根据ID查找单个对象


        public M_BBS_PostTags GetSelect(int TagID)
		{
            const string sql = "SELECT [TagID],[TagName],[IsEnabled],[TotalPosts],[MostRecentPostDate],[DateCreated] FROM [dbo].[ZL_BBS_PostTags] WHERE [TagID] = @TagID";

            SqlParameter[] param = new SqlParameter[] 
            {
					new SqlParameter("@TagID", SqlDbType.Int, 4)
			};

			param[0].Value = TagID;
			
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // When no row has this TagID, the caller gets a new default entity rather than
                // null.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_BBS_PostTags();
            }
            
		}
		#endregion
		
		#region 返回数据集
		
        /// <summary>
        /// Returns every tag with no filter and in no guaranteed order.
        /// </summary>
        public DataTable Select_All()
		{
            const string sql = "SELECT [TagID],[TagName],[IsEnabled],[TotalPosts],[MostRecentPostDate],[DateCreated] FROM [dbo].[ZL_BBS_PostTags]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
		}
		#endregion

		#region 把实体类转换为数组

		 
        /// <summary>
        /// Parameter order matches the column order of the SELECT, with TagID first. TagName is
        /// declared as NVarChar 255, and SqlClient cuts longer input to that length.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_PostTags BBS_PostTagsinfo)
		{
			SqlParameter[] parameters = {
					
					new SqlParameter("@TagID", SqlDbType.Int,4),
					
					new SqlParameter("@TagName", SqlDbType.NVarChar,255),
					
					new SqlParameter("@IsEnabled", SqlDbType.Int,4),
					
					new SqlParameter("@TotalPosts", SqlDbType.Int,4),
					
					new SqlParameter("@MostRecentPostDate", SqlDbType.DateTime),
					
					new SqlParameter("@DateCreated", SqlDbType.DateTime)

				};
			
			parameters[0].Value = BBS_PostTagsinfo.TagID;
			
			parameters[1].Value = BBS_PostTagsinfo.TagName;
			
			parameters[2].Value = BBS_PostTagsinfo.IsEnabled;
			
			parameters[3].Value = BBS_PostTagsinfo.TotalPosts;
			
			// SqlDbType.DateTime only holds dates from the year 1753 onward, so both date fields
			// must be set to such a date before an insert or update.
			parameters[4].Value = BBS_PostTagsinfo.MostRecentPostDate;
			
			parameters[5].Value = BBS_PostTagsinfo.DateCreated;
			
			return parameters; 
		}
		#endregion

		#region 把对象转换为实体


        /// <summary>
        /// Copies the current row into a new entity column by column. IsEnabled and TotalPosts go
        /// through CLng and the two dates through CDate, each after ToString, so a NULL column is
        /// converted from an empty string.
        /// </summary>
        private static M_BBS_PostTags GetInfoFromReader(SqlDataReader rdr)
		{
            M_BBS_PostTags BBS_PostTagsinfo = new M_BBS_PostTags();
			
			BBS_PostTagsinfo.TagID = DataConverter.CLng(rdr["TagID"].ToString());
				
			BBS_PostTagsinfo.TagName = rdr["TagName"].ToString();
				
			BBS_PostTagsinfo.IsEnabled = DataConverter.CLng(rdr["IsEnabled"].ToString());
				
			BBS_PostTagsinfo.TotalPosts = DataConverter.CLng(rdr["TotalPosts"].ToString());
				
			BBS_PostTagsinfo.MostRecentPostDate = DataConverter.CDate(rdr["MostRecentPostDate"].ToString());
				
			BBS_PostTagsinfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
				
			
			// Closing here ends the reader for the caller as well; GetSelect returns right after,
			// so nothing reads past this row.
			rdr.Close();
			rdr.Dispose();
			
			return BBS_PostTagsinfo;
		}
        /// <summary>
        /// Uses only row 0; an empty table leaves every field as the constructor set it.
        /// </summary>
        private static M_BBS_PostTags GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_BBS_PostTags BBS_PostTagsinfo = new M_BBS_PostTags();
			if (Rowsinfo.Rows.Count > 0)
			{
				BBS_PostTagsinfo.TagID = DataConverter.CLng(Rowsinfo.Rows[0]["TagID"].ToString());
								
				BBS_PostTagsinfo.TagName = Rowsinfo.Rows[0]["TagName"].ToString();
								
				BBS_PostTagsinfo.IsEnabled = DataConverter.CLng(Rowsinfo.Rows[0]["IsEnabled"].ToString());
								
				BBS_PostTagsinfo.TotalPosts = DataConverter.CLng(Rowsinfo.Rows[0]["TotalPosts"].ToString());
								
				BBS_PostTagsinfo.MostRecentPostDate = DataConverter.CDate(Rowsinfo.Rows[0]["MostRecentPostDate"].ToString());
								
				BBS_PostTagsinfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
								
			}
			return BBS_PostTagsinfo;
		}
		#endregion
	}
}

/*
 * Reads and writes rows of ZL_Zone_LogCategories, each a GName owned by a GUserID and keyed by
 * GID. Insert and update share the three-parameter array from GetParameters, and GetSelect maps
 * one row through GetInfoFromReader. SelectWhere builds a free-form query from caller text. The
 * insert hands back the new GID, read with @@IDENTITY.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
/// <summary>
///ZL_Zone_LogCategories 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_Zone_LogCategories : ID_Zone_LogCategories
	{
		public SD_Zone_LogCategories()
		{}
		#region 添加 Zone_LogCategories

		 
        public int GetInsert(M_Zone_LogCategories snslogcategories)
		{
            // @@IDENTITY is the last identity value made on the connection in any scope, so an
            // identity produced by a trigger during this insert would be what comes back.
            // ExecuteScalar returns it as a numeric value, which ObjectToInt32 turns into an int.
            const string sql = "INSERT INTO [dbo].[ZL_Zone_LogCategories] ([GName],[GUserID]) VALUES (@GName,@GUserID);select @@IDENTITY";

            SqlParameter[] parameters = GetParameters(snslogcategories);

            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, parameters));
		}
		#endregion
		
		#region 更新 Zone_LogCategories

		 
        /// <summary>
        /// Renames and reassigns the row whose GID matches the entity's GID.
        /// </summary>
        public bool GetUpdate(M_Zone_LogCategories snslogcategories)
		{
            const string sql = "UPDATE [dbo].[ZL_Zone_LogCategories] SET [GName] = @GName,[GUserID] = @GUserID WHERE [GID] = @GID";

            SqlParameter[] parameters = GetParameters(snslogcategories);

            return PlugHelper.ExecuteSql(sql, parameters);
		 }
		#endregion
		
		#region 删除 Zone_LogCategories

		 
        public bool DeleteByGroupID(int GID)
		{
            const string sql = "DELETE FROM [dbo].[ZL_Zone_LogCategories] WHERE [GID] = @GID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@GID", SqlDbType.Int, 4)};
			param[0].Value = GID;
			
           return PlugHelper.ExecuteSql(sql, param);
		}
		#endregion

		#region 根据ID查找单个对象


		 
        public M_Zone_LogCategories GetSelect(int GID)
		{
            const string sql = "SELECT [GID],[GName],[GUserID] FROM [dbo].[ZL_Zone_LogCategories] WHERE [GID] = @GID";

            SqlParameter[] param = new SqlParameter[] 
            {
					new SqlParameter("@GID", SqlDbType.Int, 4)
			};

			param[0].Value = GID;
			
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // When no row has this GID, the caller gets a new default entity rather than null.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_Zone_LogCategories();
            }
            
		}
		#endregion
		
		#region 返回数据集
		
        public DataTable Select_All()
		{
            const string sql = "SELECT [GID],[GName],[GUserID] FROM [dbo].[ZL_Zone_LogCategories]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
		}

        public DataTable SelectWhere(string select, string where, string order)
        {
            // The three arguments are spliced into the statement text as given, with no
            // parameters. Because where is always appended after WHERE, it must be non-empty. For
            // example, select "GID,GName", where "GUserID=5" and order "GID DESC" run SELECT
            // GID,GName FROM [dbo].[ZL_Zone_LogCategories] WHERE GUserID=5 ORDER BY GID DESC.
            string sql = "SELECT " + select + "  FROM [dbo].[ZL_Zone_LogCategories] WHERE  " + where;
            // A null or empty order leaves the rows in no guaranteed order.
            if (!string.IsNullOrEmpty(order))
                sql += " ORDER BY " + order;

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
        }
		#endregion

		#region 把实体类转换为数组

		 
	    private static SqlParameter[] GetParameters(M_Zone_LogCategories Zone_LogCategoriesinfo) 
		{
			SqlParameter[] parameters = {
					
					new SqlParameter("@GID", SqlDbType.Int,4),
					
					new SqlParameter("@GName", SqlDbType.NVarChar,50),
					
					new SqlParameter("@GUserID", SqlDbType.Int,4)

				};
			
			parameters[0].Value = Zone_LogCategoriesinfo.GID;
			
			parameters[1].Value = Zone_LogCategoriesinfo.GName;
			
			parameters[2].Value = Zone_LogCategoriesinfo.GUserID;
			
			return parameters; 
		}
		#endregion

		#region 把对象转换为实体


		/// <summary>
		/// Copies GID, GName and GUserID from the current row. The ids pass through ToString and
		/// then CLng, so a NULL arrives as an empty string.
		/// </summary>
		private static M_Zone_LogCategories GetInfoFromReader(SqlDataReader rdr)
		{
			M_Zone_LogCategories Zone_LogCategoriesinfo = new M_Zone_LogCategories();
			
			Zone_LogCategoriesinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
				
			Zone_LogCategoriesinfo.GName = rdr["GName"].ToString();
				
			Zone_LogCategoriesinfo.GUserID = DataConverter.CLng(rdr["GUserID"].ToString());
				
			
			// The reader ends here, so GetSelect can read nothing more from it.
			rdr.Close();
			rdr.Dispose();
			
			return Zone_LogCategoriesinfo;
		}
		/// <summary>
		/// Maps row 0 only; an empty table leaves the constructor's defaults.
		/// </summary>
		private static M_Zone_LogCategories GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Zone_LogCategories Zone_LogCategoriesinfo = new M_Zone_LogCategories();
			if (Rowsinfo.Rows.Count > 0)
			{
				Zone_LogCategoriesinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
								
				Zone_LogCategoriesinfo.GName = Rowsinfo.Rows[0]["GName"].ToString();
								
				Zone_LogCategoriesinfo.GUserID = DataConverter.CLng(Rowsinfo.Rows[0]["GUserID"].ToString());
								
			}
			return Zone_LogCategoriesinfo;
		}
		#endregion
	}
}

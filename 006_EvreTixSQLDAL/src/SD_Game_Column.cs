/*
 * Reads and writes rows of ZL_Game_Column, each a titled column with an attribute number and a
 * state number tied to a GID. Insert and update take their values from the five-parameter array
 * built by GetParameters. Single lookups map one row through GetInfoFromReader, and the list
 * queries return DataTables straight from PlugHelper. GetColumnsByAttribute narrows the table to
 * one attribute within one GID.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
/// <summary>
///ZL_Game_Column 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_Game_Column : ID_Game_Column
	{
		public SD_Game_Column()
		{}
		#region 添加 Game_Column

		 
        public int GetInsert(M_Game_Column gamecolumn)
		{
            const string sql = "INSERT INTO [dbo].[ZL_Game_Column] ([ColumnTitle],[ColumnAttribute],[ColumnState],[GID]) VALUES (@ColumnTitle,@ColumnAttribute,@ColumnState,@GID);SET @CID = SCOPE_IDENTITY()";

            SqlParameter[] parameters = GetParameters(gamecolumn);

            // p is a second @CID parameter, marked Output, and it is passed to Getprretrun
            // alongside the entity's parameter array. Whatever Getprretrun returns is converted by
            // ObjectToInt32.
            SqlParameter p = new SqlParameter("@CID", SqlDbType.Int);
            p.Direction = ParameterDirection.Output;

            return PlugHelper.ObjectToInt32(PlugHelper.Getprretrun(sql, parameters, p));
        }
		#endregion
		
		#region 更新 Game_Column

        /// <summary>
        /// Overwrites the title, attribute, state and GID of the row whose CID matches the entity's
        /// CID.
        /// </summary>
        public bool GetUpdate(M_Game_Column gamecolumn)
		{
            const string sql = "UPDATE [dbo].[ZL_Game_Column] SET [ColumnTitle] = @ColumnTitle,[ColumnAttribute] = @ColumnAttribute,[ColumnState] = @ColumnState,[GID] = @GID WHERE [CID] = @CID";

            SqlParameter[] parameters = GetParameters(gamecolumn);

            return PlugHelper.ExecuteSql(sql, parameters);
		 }
		#endregion
		
		#region 删除 Game_Column


        public bool DeleteByGroupID(int CID)
		{
            const string sql = "DELETE FROM [dbo].[ZL_Game_Column] WHERE [CID] = @CID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@CID", SqlDbType.Int, 4)};
			param[0].Value = CID;
			
           return PlugHelper.ExecuteSql(sql, param);
		}
		#endregion

		#region 根据ID查找单个对象


        public M_Game_Column GetSelect(int CID)
		{
            const string sql = "SELECT [CID],[ColumnTitle],[ColumnAttribute],[ColumnState],[GID] FROM [dbo].[ZL_Game_Column] WHERE [CID] = @CID";

            SqlParameter[] param = new SqlParameter[] 
            {
					new SqlParameter("@CID", SqlDbType.Int, 4)
			};

			param[0].Value = CID;
			
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // When no row has this CID, the caller gets a new default entity, not null.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_Game_Column();
            }
            
		}
		#endregion
		
		#region 返回数据集
		
        /// <summary>
        /// Returns every row unfiltered and in no guaranteed order.
        /// </summary>
        public DataTable Select_All()
		{
            const string sql = "SELECT [CID],[ColumnTitle],[ColumnAttribute],[ColumnState],[GID] FROM [dbo].[ZL_Game_Column]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
		}
		
		
		/// <summary>
		/// Returns all columns of the rows where ColumnAttribute equals atid and GID equals gid.
		/// Both conditions must hold, so atid 2 with gid 5 returns only rows with attribute 2 that
		/// belong to GID 5. No match gives an empty table.
		/// </summary>
		public DataTable GetColumnsByAttribute(int atid,int gid)
		{
			const string sql="select * from ZL_Game_Column where ColumnAttribute=@ColumnAttribute and GID=@GID";
			SqlParameter[] param ={
									new SqlParameter("@ColumnAttribute",SqlDbType.Int),
									new SqlParameter("@GID",SqlDbType.Int)
								 };
			param[0].Value=atid;
			param[1].Value=gid;
			return PlugHelper.ExecuteTable(CommandType.Text,sql,param);
		}
		#endregion

		#region 把实体类转换为数组

		 
        private static SqlParameter[] GetParameters(M_Game_Column Game_Columninfo)
		{
			SqlParameter[] parameters = {
					
					new SqlParameter("@CID", SqlDbType.Int,4),
					
					new SqlParameter("@ColumnTitle", SqlDbType.NVarChar,50),
					
					new SqlParameter("@ColumnAttribute", SqlDbType.Int,4),
					
					new SqlParameter("@ColumnState", SqlDbType.Int,4),
					
					new SqlParameter("@GID", SqlDbType.Int,4)

				};
			
			parameters[0].Value = Game_Columninfo.CID;
			
			parameters[1].Value = Game_Columninfo.ColumnTitle;
			
			parameters[2].Value = Game_Columninfo.ColumnAttribute;
			
			parameters[3].Value = Game_Columninfo.ColumnState;
			
			parameters[4].Value = Game_Columninfo.GID;
			
			return parameters; 
		}
		#endregion

		#region 把对象转换为实体


        /// <summary>
        /// Fills a new entity from the reader's current row. Numbers go through ToString and then
        /// CLng, so a NULL value reaches CLng as an empty string.
        /// </summary>
        private static M_Game_Column GetInfoFromReader(SqlDataReader rdr)
		{
            M_Game_Column Game_Columninfo = new M_Game_Column();
			
			Game_Columninfo.CID = DataConverter.CLng(rdr["CID"].ToString());
				
			Game_Columninfo.ColumnTitle = rdr["ColumnTitle"].ToString();
				
			Game_Columninfo.ColumnAttribute = DataConverter.CLng(rdr["ColumnAttribute"].ToString());
				
			Game_Columninfo.ColumnState = DataConverter.CLng(rdr["ColumnState"].ToString());
				
			Game_Columninfo.GID = DataConverter.CLng(rdr["GID"].ToString());
				
			
			// The reader is closed here, so GetSelect can read nothing further from it.
			rdr.Close();
			rdr.Dispose();
			
			return Game_Columninfo;
		}
        /// <summary>
        /// Maps only the first row; with no rows, the default entity is returned unchanged.
        /// </summary>
        private static M_Game_Column GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_Game_Column Game_Columninfo = new M_Game_Column();
			if (Rowsinfo.Rows.Count > 0)
			{
				Game_Columninfo.CID = DataConverter.CLng(Rowsinfo.Rows[0]["CID"].ToString());
								
				Game_Columninfo.ColumnTitle = Rowsinfo.Rows[0]["ColumnTitle"].ToString();
								
				Game_Columninfo.ColumnAttribute = DataConverter.CLng(Rowsinfo.Rows[0]["ColumnAttribute"].ToString());
								
				Game_Columninfo.ColumnState = DataConverter.CLng(Rowsinfo.Rows[0]["ColumnState"].ToString());
								
				Game_Columninfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
								
			}
			return Game_Columninfo;
		}
		#endregion
	}
}

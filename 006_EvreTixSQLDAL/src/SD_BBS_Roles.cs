/*
 * Moves rows of ZL_BBS_Roles to and from M_BBS_Roles objects using parameterised SQL text run
 * through PlugHelper. Insert and update share the five parameters from GetParameters, and
 * single-row reads map through GetInfoFromReader, which closes the reader. IsExit reports how many
 * roles carry a given name as a one-cell table. When no row matches, a new empty model is returned
 * instead of null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_BBS_Roles 的摘要说明
    /// </summary>
    public class SD_BBS_Roles : ID_BBS_Roles
    {
        #region  自動化代碼生成
        public SD_BBS_Roles()
        { }
		/// <summary>
		/// 增 加 一 条 新数 据 到 数 据 库 中
		/// </summary>
		public  int GetInsert(EvreTix.Model.M_BBS_Roles bbsroles)
        { 
        	string sqlStr= "INSERT INTO [dbo].[ZL_BBS_Roles] ([Name],[Description],[RoleMaxFileSize],[RoleMaxPostAttachmentsSize]) VALUES (@Name,@Description,@RoleMaxFileSize,@RoleMaxPostAttachmentsSize)";
        	// GetParameters puts @RoleID first, but this INSERT does not reference it, so RoleID
        	// on the model is not written.
        	SqlParameter[] sqlParams = GetParameters(bbsroles);
        	// ExecuteSql's result goes through ObjectToInt32 and is returned; no new RoleID is
        	// selected.
        	return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sqlStr,sqlParams));
        }
		/// <summary>
		/// 修 改 一 条 数 据
		/// </summary>
		public  bool GetUpdate(EvreTix.Model.M_BBS_Roles bbsroles)
		{
			// Name, Description and both size limits are overwritten on the row whose RoleID
			// matches. An unmatched RoleID changes nothing.
			string sqlStr= "UPDATE [dbo].[ZL_BBS_Roles] SET [Name] = @Name,[Description] = @Description,[RoleMaxFileSize] = @RoleMaxFileSize,[RoleMaxPostAttachmentsSize] = @RoleMaxPostAttachmentsSize WHERE [RoleID] = @RoleID";
			SqlParameter[] sqlParams = GetParameters(bbsroles);
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);
		}
		/// <summary>
		/// 删 除 一 条 数 据
		/// </summary>
		public  bool DeleteByGroupID(int RoleID)
		{
			string sqlStr= "DELETE FROM [dbo].[ZL_BBS_Roles] WHERE [RoleID] = @RoleID";	
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@RoleID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = RoleID;
			// The bool from ExecuteSql is returned as is.
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);   
		}

        /// <summary>
        /// 获 得 单 条 数据 的 实体
        /// </summary>
        public EvreTix.Model.M_BBS_Roles GetSelect(int RoleID)
		{
            // Columns are read by name in GetInfoFromReader, so their order in this SELECT does
            // not matter.
            string sqlStr = "SELECT [RoleID],[Name],[Description],[RoleMaxFileSize],[RoleMaxPostAttachmentsSize] FROM [dbo].[ZL_BBS_Roles] WHERE [RoleID] = @RoleID";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@RoleID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = RoleID;
		    using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sqlParams))
			{
				if (rdr.Read())
				{
					// GetInfoFromReader closes and disposes rdr before the using block disposes it
					// again.
					return GetInfoFromReader(rdr);
				}
				// No matching row gives a default model, not null.
				return new EvreTix.Model.M_BBS_Roles();
			}
		}
        /// <summary>
        /// 获 得 多 条 数 据
        /// </summary>
        public DataTable Select_All()
        {
            // SELECT * means the returned columns follow whatever the table holds at the time.
            string sqlStr = "SELECT * FROM ZL_BBS_Roles";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr);
        }
        /// <summary>
        /// Name是否存在
        /// </summary>
        public DataTable IsExit(string Name)
        {
            // The result is a one-row table whose column ii holds the number of roles whose Name
            // equals the argument under the column's collation. For example, two such roles give
            // Rows[0]["ii"] = 2, and 0 means the name is unused.
            string sqlStr = "select count(*) as ii from ZL_BBS_Roles where Name=@Name";
            SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@Name",SqlDbType.NVarChar,255),
			};
            sqlParams[0].Value = Name;
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, sqlParams);
        }
        /// <summary>
        ///参 数
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_Roles BBS_Rolesinfo)
		{
			// Indexes 0 to 4 are RoleID, Name, Description, RoleMaxFileSize and
			// RoleMaxPostAttachmentsSize, and the assignments below depend on this order.
			SqlParameter[] sqlParams =  new SqlParameter[]
			{
					new SqlParameter("@RoleID",SqlDbType.Int,4),
					new SqlParameter("@Name",SqlDbType.NVarChar,255),
					new SqlParameter("@Description",SqlDbType.NVarChar,255),
					new SqlParameter("@RoleMaxFileSize",SqlDbType.Int,4),
					new SqlParameter("@RoleMaxPostAttachmentsSize",SqlDbType.Int,4),
			};
			sqlParams[0].Value = BBS_Rolesinfo.RoleID;
			sqlParams[1].Value = BBS_Rolesinfo.Name;
			sqlParams[2].Value = BBS_Rolesinfo.Description;
			sqlParams[3].Value = BBS_Rolesinfo.RoleMaxFileSize;
			sqlParams[4].Value = BBS_Rolesinfo.RoleMaxPostAttachmentsSize;
			return sqlParams;
		}		
		/// <summary>
		/// 导 出 实 体
		/// </summary>		
		private static EvreTix.Model.M_BBS_Roles GetInfoFromReader(SqlDataReader rdr)
		{
			EvreTix.Model.M_BBS_Roles BBS_Rolesinfo = new EvreTix.Model.M_BBS_Roles();
			// Columns are turned into strings before conversion, so DBNull reaches DataConverter
			// as an empty string.
			BBS_Rolesinfo.RoleID = DataConverter.CLng(rdr["RoleID"].ToString());
			BBS_Rolesinfo.Name = rdr["Name"].ToString();
			BBS_Rolesinfo.Description = rdr["Description"].ToString();
			BBS_Rolesinfo.RoleMaxFileSize = DataConverter.CLng(rdr["RoleMaxFileSize"].ToString());
			BBS_Rolesinfo.RoleMaxPostAttachmentsSize = DataConverter.CLng(rdr["RoleMaxPostAttachmentsSize"].ToString());
			// The reader is closed here, so it cannot be used for further rows after this returns.
			rdr.Close();
			rdr.Dispose();
			return BBS_Rolesinfo;
		}
		/// <summary>
		/// 通 用 实 体
		/// </summary>
		private static EvreTix.Model.M_BBS_Roles GetInfoFromDataTable(DataTable Rowsinfo)
		{
			EvreTix.Model.M_BBS_Roles BBS_Rolesinfo = new EvreTix.Model.M_BBS_Roles();
			// Only the first row is mapped. An empty table leaves the model at its defaults.
			if (Rowsinfo.Rows.Count > 0)
			{
				BBS_Rolesinfo.RoleID = DataConverter.CLng(Rowsinfo.Rows[0]["RoleID"].ToString());
				BBS_Rolesinfo.Name = Rowsinfo.Rows[0]["Name"].ToString();
				BBS_Rolesinfo.Description = Rowsinfo.Rows[0]["Description"].ToString();
				BBS_Rolesinfo.RoleMaxFileSize = DataConverter.CLng(Rowsinfo.Rows[0]["RoleMaxFileSize"].ToString());
				BBS_Rolesinfo.RoleMaxPostAttachmentsSize = DataConverter.CLng(Rowsinfo.Rows[0]["RoleMaxPostAttachmentsSize"].ToString());
			}
			return BBS_Rolesinfo;
		}
        #endregion
    }
}

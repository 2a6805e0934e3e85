/*
 * Moves rows of ZL_Zone_Present to and from M_Zone_Present objects using SQL text through
 * PlugHelper. Insert and update share the six parameters from GetParameters. Insert returns the
 * new ID by running a second SELECT in the same batch. SelectWhere assembles a query from
 * caller-supplied column, filter and ordering text. Single-row reads map through
 * GetInfoFromReader, which closes the reader, and a missing row yields an empty model.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Zone_Present 的摘要说明
    /// </summary>
    public class SD_Zone_Present : ID_Zone_Present
    {
        #region  自動化代碼生成
        public SD_Zone_Present()
        { }
		/// <summary>
		/// 增 加 一 条 新数 据 到 数 据 库 中
		/// </summary>
		public  int GetInsert(EvreTix.Model.M_Zone_Present zonepresent)
        {
        	// The batch runs the INSERT and then selects @@IDENTITY. ExecuteScalar returns the
        	// first column of the first result row, which is that value.
        	string sqlStr = "INSERT INTO [dbo].[ZL_Zone_Present] ([PresentName],[PresentType],[PresentWorth],[PresentImg],[AddTime]) VALUES (@PresentName,@PresentType,@PresentWorth,@PresentImg,@AddTime);select @@IDENTITY";
        	// @ID is part of the shared parameter set but is not referenced by the INSERT.
        	SqlParameter[] sqlParams = GetParameters(zonepresent);
        	// ObjectToInt32 turns the scalar into the int ID that is returned.
        	int backidentity= PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,sqlStr,sqlParams));
        	return backidentity;
        }
		/// <summary>
		/// 修 改 一 条 数 据
		/// </summary>
		public  bool GetUpdate(EvreTix.Model.M_Zone_Present zonepresent)
		{
			// Every column except ID is overwritten on the row whose ID matches the model's. An
			// unmatched ID changes nothing.
			string sqlStr= "UPDATE [dbo].[ZL_Zone_Present] SET [PresentName] = @PresentName,[PresentType] = @PresentType,[PresentWorth] = @PresentWorth,[PresentImg] = @PresentImg,[AddTime] = @AddTime WHERE [ID] = @ID";
			SqlParameter[] sqlParams = GetParameters(zonepresent);
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);
		}
		/// <summary>
		/// 删 除 一 条 数 据
		/// </summary>
		public  bool DeleteByGroupID(int ID)
		{
			string sqlStr= "DELETE FROM [dbo].[ZL_Zone_Present] WHERE [ID] = @ID";	
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@ID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = ID;
			// The bool from ExecuteSql is returned unchanged.
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);   
		}

        /// <summary>
        /// 获 得 单 条 数据 的 实体
        /// </summary>
        public EvreTix.Model.M_Zone_Present GetSelect(int ID)
		{
            string sqlStr = "SELECT [ID],[PresentName],[PresentType],[PresentWorth],[PresentImg],[AddTime] FROM [dbo].[ZL_Zone_Present] WHERE [ID] = @ID";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@ID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = ID;
		    using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sqlParams))
			{
				if (rdr.Read())
				{
					// GetInfoFromReader closes and disposes rdr before the using block disposes it
					// again.
					return GetInfoFromReader(rdr);
				}
				// No row gives a default model, so callers must check fields instead of testing
				// for null.
				return new EvreTix.Model.M_Zone_Present();
			}
		}

		/// <summary>
		/// 获 得 多 条 数 据
		/// </summary>
		public  DataTable Select_All()
		{
			string sqlStr= "SELECT [ID],[PresentName],[PresentType],[PresentWorth],[PresentImg],[AddTime] FROM [dbo].[ZL_Zone_Present]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlStr);	
		}		
		/// <summary>
		/// 通 用 条件查询
		/// </summary>
		public  DataTable SelectWhere(string select, string where, string order)
		{
			// select is used verbatim and must be non-empty. For example, "ID,PresentName" with
			// where "PresentType=1" and order "AddTime desc" gives "SELECT ID,PresentName FROM
			// [dbo].[ZL_Zone_Present]  where PresentType=1 order by AddTime desc", and the doubled
			// space is harmless. Empty where or order parts are left out.
			string sqlStr = "SELECT " + select + " FROM [dbo].[ZL_Zone_Present] ";
			if (!string.IsNullOrEmpty(where)) { sqlStr += " where " + where; }
			if (!string.IsNullOrEmpty(order)) { sqlStr += " order by " + order; }
			return PlugHelper.ExecuteTable(CommandType.Text, sqlStr);
		}
		/// <summary>
		///参 数
		/// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_Zone_Present Zone_Presentinfo)
		{
			// Indexes 0 to 5 are ID, PresentName, PresentType, PresentWorth, PresentImg and
			// AddTime, and the assignments below follow this order.
			SqlParameter[] sqlParams =  new SqlParameter[]
			{
					new SqlParameter("@ID",SqlDbType.Int,4),
					new SqlParameter("@PresentName",SqlDbType.NVarChar,50),
					new SqlParameter("@PresentType",SqlDbType.Int,4),
					new SqlParameter("@PresentWorth",SqlDbType.Money),
					new SqlParameter("@PresentImg",SqlDbType.NVarChar,255),
					new SqlParameter("@AddTime",SqlDbType.DateTime,8),
			};
			sqlParams[0].Value = Zone_Presentinfo.ID;
			sqlParams[1].Value = Zone_Presentinfo.PresentName;
			sqlParams[2].Value = Zone_Presentinfo.PresentType;
			// PresentWorth is sent as Money and read back as a double through CDouble.
			sqlParams[3].Value = Zone_Presentinfo.PresentWorth;
			sqlParams[4].Value = Zone_Presentinfo.PresentImg;
			sqlParams[5].Value = Zone_Presentinfo.AddTime;
			return sqlParams;
		}		
		/// <summary>
		/// 导 出 实 体
		/// </summary>		
		private static EvreTix.Model.M_Zone_Present GetInfoFromReader(SqlDataReader rdr)
		{
			EvreTix.Model.M_Zone_Present Zone_Presentinfo = new EvreTix.Model.M_Zone_Present();
			// Columns are turned into strings before conversion, so DBNull reaches DataConverter
			// as an empty string.
			Zone_Presentinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			Zone_Presentinfo.PresentName = rdr["PresentName"].ToString();
			Zone_Presentinfo.PresentType = DataConverter.CLng(rdr["PresentType"].ToString());
			Zone_Presentinfo.PresentWorth = DataConverter.CDouble(rdr["PresentWorth"].ToString());
			Zone_Presentinfo.PresentImg = rdr["PresentImg"].ToString();
			Zone_Presentinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
			// Closing here means this helper suits only single-row reads.
			rdr.Close();
			rdr.Dispose();
			return Zone_Presentinfo;
		}
		/// <summary>
		/// 通 用 实 体
		/// </summary>
		private static EvreTix.Model.M_Zone_Present GetInfoFromDataTable(DataTable Rowsinfo)
		{
			EvreTix.Model.M_Zone_Present Zone_Presentinfo = new EvreTix.Model.M_Zone_Present();
			// Only Rows[0] is mapped. An empty table leaves the model at its defaults.
			if (Rowsinfo.Rows.Count > 0)
			{
				Zone_Presentinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				Zone_Presentinfo.PresentName = Rowsinfo.Rows[0]["PresentName"].ToString();
				Zone_Presentinfo.PresentType = DataConverter.CLng(Rowsinfo.Rows[0]["PresentType"].ToString());
				Zone_Presentinfo.PresentWorth = DataConverter.CDouble(Rowsinfo.Rows[0]["PresentWorth"].ToString());
				Zone_Presentinfo.PresentImg = Rowsinfo.Rows[0]["PresentImg"].ToString();
				Zone_Presentinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
			}
			return Zone_Presentinfo;
		}
        #endregion
    }
}

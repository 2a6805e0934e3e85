/*
 * Reads and writes ZL_OrderDelivery rows for M_OrderDelivery using SQL text built in this class
 * and run through SqlHelper, without stored procedures. GetParameters supplies one five-value set
 * that the insert and the update both reuse, and each statement references only the names it
 * needs. Single lookups map the first row through GetInfoFromReader and fall back to a constructed
 * empty entity; list queries return DataTables. DeleteByIDs is the one method that assembles SQL
 * from caller input, and it admits only values that parse as integers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_OrderDelivery
	/// </summary>
	public class SD_OrderDelivery:ID_OrderDelivery
	{
		public SD_OrderDelivery()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int GetInsert(EvreTix.Model.M_OrderDelivery orderdelivery)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [dbo].[ZL_OrderDelivery] (");
			strSql.Append("[DeName],[ModelNum],[UserID],[AddTime]");
			strSql.Append(") VALUES (");
			strSql.Append("@DeName,@ModelNum,@UserID,@AddTime)");
			// The trailing select @@IDENTITY makes the batch's scalar result the identity value
			// just generated in this session.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = GetParameters(orderdelivery);

            // ExecuteScalar returns that identity value and ObjectToInt32 converts it into the new
            // ID. @ID from GetParameters is sent, but the INSERT does not reference it.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));
			}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_OrderDelivery orderdelivery)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE [dbo].[ZL_OrderDelivery] SET ");
			strSql.Append("[DeName] = @DeName,[ModelNum] = @ModelNum,[UserID] = @UserID,[AddTime] = @AddTime");
			// Every column is overwritten from the entity, and rows are chosen by the entity's ID.
			// An ID that matches nothing changes no rows.
			strSql.Append(" WHERE [ID] = @ID");
			SqlParameter[] parameters = GetParameters(orderdelivery);

			return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
		}
		#endregion  BasicMethod

		#region 提供给标签用的SqlHelper的方法

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteByGroupID(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [dbo].[ZL_OrderDelivery] ");
			// Removes the rows whose ID equals the argument, which is bound as a typed Int
			// parameter.
			strSql.Append(" WHERE [ID] = @ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public M_OrderDelivery GetSelect(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append("[ID],[DeName],[ModelNum],[UserID],[AddTime] ");
			strSql.Append("FROM [dbo].[ZL_OrderDelivery] ");
			strSql.Append(" WHERE [ID] = @ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;

			// Only the first row is mapped. When no row matches, a constructed M_OrderDelivery is
			// returned instead of null.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(),parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_OrderDelivery();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable Select_All()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append("[ID],[DeName],[ModelNum],[UserID],[AddTime] ");
			strSql.Append(" FROM [dbo].[ZL_OrderDelivery] ");
			// The listing query has no inputs, so a null array is passed.
			SqlParameter[] parameters = null;
			return SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString(), parameters);
		}

		public DataTable SelectUserid(int userid)
		{
			// The parameter type is inferred from the int argument. Without an ORDER BY, rows come
			// back in no stated order.
			string strSql = "SELECT [ID],[DeName],[ModelNum],[UserID],[AddTime] FROM [dbo].[ZL_OrderDelivery] WHERE UserID=@UserID";
			SqlParameter[] parameters ={
									 new SqlParameter("@UserID",userid)};
			return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
		}
		/// <summary>
		/// 删除多条数据
		/// </summary>
		public bool DeleteByIDs(string ids)
		{
			StringBuilder safeIds = new StringBuilder();
			// Each comma-separated piece is trimmed and kept only if int.TryParse accepts it, then
			// written back from the parsed int. The IN list therefore holds only integers and
			// commas; for "3, x ,07" it becomes "3,7".
			foreach (string part in (ids ?? "").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim(), out id))
				{
					if (safeIds.Length > 0) safeIds.Append(",");
					safeIds.Append(id);
				}
			}
			// A null or empty input, or one where no piece parses, returns false without touching
			// the database.
			if (safeIds.Length == 0) return false;
			string strSql = "DELETE FROM [dbo].[ZL_OrderDelivery] WHERE [ID] IN (" + safeIds.ToString() + ")";
			return SqlHelper.ExecuteSql(strSql, null);
		}

		#endregion 提供给标签用的SqlHelper的方法

		#region Private Functions and SQL Statements
		/// <summary>
		/// 获得实体的参数
		/// </summary>
		/// <param name="OrderDeliveryinfo">表实体</param>
		/// <returns>参数集合</returns>
		private static SqlParameter[] GetParameters(M_OrderDelivery OrderDeliveryinfo)
		{
			// @ID comes first so that GetUpdate's WHERE clause can use it; the INSERT ignores it.
			// Values are placed by index, so the array and the assignments must change together.
			SqlParameter[] parameters ={
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@DeName", SqlDbType.NVarChar,50),
					new SqlParameter("@ModelNum", SqlDbType.NVarChar,50),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = OrderDeliveryinfo.ID;
			parameters[1].Value = OrderDeliveryinfo.DeName;
			parameters[2].Value = OrderDeliveryinfo.ModelNum;
			parameters[3].Value = OrderDeliveryinfo.UserID;
			parameters[4].Value = OrderDeliveryinfo.AddTime;

			return parameters;
		}
		/// <summary>
		/// 获得实体的Reader对象
		/// </summary>
		/// <returns>实体的Reader对象</returns>
		private static M_OrderDelivery GetInfoFromReader(SqlDataReader rdr)
		{
			M_OrderDelivery OrderDeliveryinfo = new M_OrderDelivery();
			// DataConverter is fully qualified here because this file has no using for
			// EvreTix.Common. A DBNull becomes an empty string before conversion.
			OrderDeliveryinfo.ID = EvreTix.Common.DataConverter.CLng(rdr["ID"].ToString());
			OrderDeliveryinfo.DeName = rdr["DeName"].ToString();
			OrderDeliveryinfo.ModelNum = rdr["ModelNum"].ToString();
			OrderDeliveryinfo.UserID = EvreTix.Common.DataConverter.CLng(rdr["UserID"].ToString());
			OrderDeliveryinfo.AddTime = EvreTix.Common.DataConverter.CDate(rdr["AddTime"].ToString());
			// Closing here ends the reader for the caller; GetSelect's using block then disposes
			// it again.
			rdr.Close();
			rdr.Dispose();
			return OrderDeliveryinfo;
		}
		/// <summary>
		/// 获得实体的DataTable对象
		/// </summary>
		/// <returns>实体的DataTable对象对象</returns>
		private static M_OrderDelivery GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_OrderDelivery OrderDeliveryinfo = new M_OrderDelivery();
			// Only row 0 is read; an empty table gives back the constructed entity unchanged.
			if (Rowsinfo.Rows.Count > 0)
			{
				OrderDeliveryinfo.ID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				OrderDeliveryinfo.DeName = Rowsinfo.Rows[0]["DeName"].ToString();
				OrderDeliveryinfo.ModelNum = Rowsinfo.Rows[0]["ModelNum"].ToString();
				OrderDeliveryinfo.UserID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				OrderDeliveryinfo.AddTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
			}
			return OrderDeliveryinfo;
		}
		
		#endregion
	}
}

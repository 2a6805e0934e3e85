/*
 * Maps RoomNotify records between the M_RoomNotify model and SQL Server, implementing
 * ID_RoomNotify by calling stored procedures through SqlHelper. Insert, update and upsert all
 * build the same six-value parameter array in GetParameters and return the boolean that
 * SqlHelper.ExecuteProc gives back, while delete and query methods build their own smaller arrays.
 * GetSelect reads one row through a data reader and maps it with GetInfoFromReader, and list
 * queries return DataTables. The caller's where, order-by and select text goes to the procedures
 * as plain string parameters. The class holds no state, so calls need no particular order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:RoomNotify
	/// </summary>
	public class SD_RoomNotify:ID_RoomNotify
	{
		public SD_RoomNotify()
		{}

		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool GetInsert(EvreTix.Model.M_RoomNotify roomNotify)
		{
			string strSql="PR_RoomNotify_GetInsert";
			// Insert, update and upsert share one parameter list, so each of their procedures
			// receives @ID along with the five data columns.
			SqlParameter[] parameters = GetParameters(roomNotify);

			return SqlHelper.ExecuteProc(strSql, parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_RoomNotify roomNotify)
		{
			
			string strSql="PR_RoomNotify_GetUpdate";
			SqlParameter[] parameters = GetParameters(roomNotify);

			return SqlHelper.ExecuteProc(strSql, parameters);
		}
		/// <summary>
		/// 增加一条数据 如果ID存在则更新 否则插入
		/// </summary>
		public bool InsertUpdate(EvreTix.Model.M_RoomNotify roomNotify)
		{
			string strSql="PR_RoomNotify_InsertUpdate";
			SqlParameter[] parameters = GetParameters(roomNotify);

			return SqlHelper.ExecuteProc(strSql, parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool GetDelete(int RoomNotifyID)
		{
			
			string strSql="PR_RoomNotify_GetDelete";
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			// The key goes in as a four-byte int under @ID, the same name GetParameters uses.
			parameters[0].Value = RoomNotifyID;

			return SqlHelper.ExecuteProc(strSql,parameters);
		}
		/// <summary>
		/// 根据指定表达式删除数据
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			string strSql="PR_RoomNotify_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
			// The caller's text is passed whole as @WhereCondition, declared at 500 characters.
			parameters[0].Value = strSQL;

			return SqlHelper.ExecuteProc(strSql,parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EvreTix.Model.M_RoomNotify GetSelect(int RoomNotifyID)
		{
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = RoomNotifyID;

			// The using block disposes the reader even though GetInfoFromReader has already closed
			// it, so the reader can't be read again after mapping.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_RoomNotify_GetSelect", parameters))
			{
				if(rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					// A missing row yields a fresh default model instead of null, so callers can't
					// detect absence with a null check.
					return new EvreTix.Model.M_RoomNotify();
				}
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable Select_Where(string strSQL,string Orderby)
		{
			string strSql="PR_RoomNotify_Select_Where";
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
			parameters[0].Value = strSQL;
			parameters[1].Value = Orderby;

			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
		}

		public DataTable Select_All()
		{
			string strSql="PR_RoomNotify_Select_All";
			// The parameter array is null because this procedure is called with no parameters.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
		}
		public DataTable Select_ByValue(string Selectstr,string strSQL,string Orderby)
		{
			string strSql="PR_RoomNotify_Select_ByValue";
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
			parameters[0].Value = Selectstr;
			parameters[1].Value = strSQL;
			parameters[2].Value = Orderby;

			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
		}

		#endregion  BasicMethod


		#region  ExtensionMethod
		/// <summary>
		/// 得到参数数组
		/// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_RoomNotify RoomNotifyinfo)
		{

					SqlParameter[] parameters = new SqlParameter[] {
					        new SqlParameter("@ID", SqlDbType.Int,4),
					        new SqlParameter("@NotifyTitle", SqlDbType.NVarChar,200),
					        new SqlParameter("@NotifyContext", SqlDbType.NVarChar,1000),
					        new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					        new SqlParameter("@RoomID", SqlDbType.Int,4),
					        new SqlParameter("@UserID", SqlDbType.Int,4)};
			// Values are assigned by index, so they must follow the declaration order above; for
			// example, index 3 is @AddTime and index 5 is @UserID.
			parameters[0].Value = RoomNotifyinfo.ID;
			parameters[1].Value = RoomNotifyinfo.NotifyTitle;
			parameters[2].Value = RoomNotifyinfo.NotifyContext;
			parameters[3].Value = RoomNotifyinfo.AddTime;
			parameters[4].Value = RoomNotifyinfo.RoomID;
			parameters[5].Value = RoomNotifyinfo.UserID;
			return parameters;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private static EvreTix.Model.M_RoomNotify GetInfoFromReader(SqlDataReader rdr)
		{

			EvreTix.Model.M_RoomNotify RoomNotifyinfo = new EvreTix.Model.M_RoomNotify();
			// Each column is read as text and then converted, so a DBNull arrives at DataConverter
			// as an empty string.
			RoomNotifyinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			RoomNotifyinfo.NotifyTitle = rdr["NotifyTitle"].ToString();
			RoomNotifyinfo.NotifyContext = rdr["NotifyContext"].ToString();
			RoomNotifyinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
			RoomNotifyinfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());
			RoomNotifyinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			// The reader is closed here for the caller, so mapping must be the last thing done
			// with it.
			rdr.Close();
			rdr.Dispose();
			return RoomNotifyinfo;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private static EvreTix.Model.M_RoomNotify GetInfoFromDataTable(DataTable Rowsinfo)
		{

			EvreTix.Model.M_RoomNotify RoomNotifyinfo = new EvreTix.Model.M_RoomNotify();
			// With no rows the default model is returned unchanged, and when there are several
			// rows only the first is mapped.
			if(Rowsinfo.Rows.Count>0)
			{
			RoomNotifyinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
			RoomNotifyinfo.NotifyTitle = Rowsinfo.Rows[0]["NotifyTitle"].ToString();
			RoomNotifyinfo.NotifyContext = Rowsinfo.Rows[0]["NotifyContext"].ToString();
			RoomNotifyinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
			RoomNotifyinfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString());
			RoomNotifyinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
			}
			return RoomNotifyinfo;
		}

		#endregion  ExtensionMethod
	}
}

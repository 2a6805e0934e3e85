/*
 * Maps M_MailManage entities to the ZL_MailManage table through SqlHelper, using PR_MailManage_*
 * stored procedures for every operation. Every write builds its parameters with GetParameters, so
 * the eight entity fields always travel in one fixed order. Every single-row read goes through
 * GetInfoFromReader, which converts each column's text form into the entity with DataConverter. A
 * lookup that finds no row returns a freshly constructed entity instead of null, so callers test a
 * key field rather than the reference. The filter, select and order methods pass caller-supplied
 * SQL fragments as string parameters for the procedures to use.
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
	/// 数据访问类:SD_MailManage
	/// </summary>
	public class SD_MailManage:ID_MailManage
	{
		public SD_MailManage()
		{}

		///<summary>
		/// 增加一条数据
		///</summary>
		public int GetInsert(EvreTix.Model.M_MailManage mailManage)
		{			
			// The procedure's own result is discarded. The key returned to the caller comes from a
			// separate GetMaxId call on the ID column of ZL_MailManage, made after the insert has
			// run.
			SqlParameter[] parameters = GetParameters(mailManage);
            SqlHelper.ExecuteProc("PR_MailManage_GetInsert", parameters);
            return SqlHelper.GetMaxId("ZL_MailManage", "ID");
		}
		public bool GetUpdate(EvreTix.Model.M_MailManage mailManage)
		{
			SqlParameter[] parameters = GetParameters(mailManage);
			// Sends the same full parameter set as the insert, with the entity's ID as @ID; the
			// bool is whatever ExecuteProc reports.
			return SqlHelper.ExecuteProc("PR_MailManage_GetUpdate",parameters);
		}
		public bool InsertUpdate(EvreTix.Model.M_MailManage mailManage)
		{			
			SqlParameter[] parameters = GetParameters(mailManage);
			// Uses the identical parameter set as GetInsert and GetUpdate; only the procedure name
			// differs.
			return SqlHelper.ExecuteProc("PR_MailManage_InsertUpdate",parameters);
		}

		#region 提供给标签使用的方法
		///<summary>
		/// 删除一条数据
		///</summary>
        public bool GetDelete(int MailManageID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)
			};
            // The key goes in as a typed Int parameter rather than being placed into SQL text.
            parameters[0].Value = MailManageID;
            return SqlHelper.ExecuteProc("PR_MailManage_GetDelete", parameters);
        }
        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            // The caller's text is sent as a parameter value and is not concatenated into a
            // command here. A condition longer than the 500-character parameter size is cut at
            // that size before it reaches the procedure.
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc("PR_MailManage_Delete_Where", parameters);
        }
				/// <summary>
		/// 获得实体数据
		/// </summary>
		public M_MailManage  GetSelect(int MailManageID){
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)
			};
			parameters[0].Value = MailManageID;

			// Only the first row is consumed: GetInfoFromReader maps it and closes the reader. On
			// a miss the caller gets an entity straight from its constructor.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MailManage_GetSelect",parameters))
			{				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_MailManage();
				}
			}
		}
		/// <summary>
		/// 根据条件获取数据 (返回结果为并带有总记录数的Datatable用于分页)
		/// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            SqlParameter[] Parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)			};
            // Values are assigned by index, so they must match the array above: 0 is the WHERE
            // text, 1 the select list and 2 the ORDER BY text, which is capped at 250 characters.
            Parameters[0].Value = strSQL;
            Parameters[1].Value = strSelect;
            Parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_MailManage_Select_Where", Parameters);
        }
		/// <summary>
		/// 获取全部数据 
		/// </summary>
		public DataTable Select_All()
		{
			// The procedure is called with a null parameter array because it takes no inputs.
			SqlParameter[] Parameters = null;

			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_MailManage_Select_All", Parameters);
		}
		#endregion
		#region Private Functions and SQL Statements
		/// <summary>
		/// 获取参数
		/// </summary>
		/// <param name="MailManageinfo">表实体</param>
		/// <returns>参数集合</returns>
		private static SqlParameter[] GetParameters(M_MailManage MailManageinfo)
		{
			// Values are assigned by index below, so adding or reordering a column means changing
			// the array and the assignments together. @ID is included even for inserts.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Email", SqlDbType.NVarChar,100),
					new SqlParameter("@Postfix", SqlDbType.NVarChar,50),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@BackMostTime", SqlDbType.DateTime),
					new SqlParameter("@SubscribeToType", SqlDbType.NVarChar,50),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@State", SqlDbType.Bit)			};
			parameters[0].Value = MailManageinfo.ID;
			parameters[1].Value = MailManageinfo.Email;
			parameters[2].Value = MailManageinfo.Postfix;
			parameters[3].Value = MailManageinfo.AddTime;
			parameters[4].Value = MailManageinfo.BackMostTime;
			parameters[5].Value = MailManageinfo.SubscribeToType;
			parameters[6].Value = MailManageinfo.UserID;
			parameters[7].Value = MailManageinfo.State;
			return parameters;
		}
		/// <summary>
		/// 获得实体的Reader对象
		/// </summary>
		/// <returns>实体的Reader对象</returns>
		private static M_MailManage GetInfoFromReader(SqlDataReader rdr)
		{
			M_MailManage MailManageinfo = new M_MailManage();
			// Each column goes through ToString first, so a DBNull reaches DataConverter as an
			// empty string. A column name the result set lacks makes the indexer throw.
			MailManageinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			MailManageinfo.Email = rdr["Email"].ToString();
			MailManageinfo.Postfix = rdr["Postfix"].ToString();
			MailManageinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
			MailManageinfo.BackMostTime = DataConverter.CDate(rdr["BackMostTime"].ToString());
			MailManageinfo.SubscribeToType = rdr["SubscribeToType"].ToString();
			MailManageinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			MailManageinfo.State = DataConverter.CBool(rdr["State"].ToString());
			// Reads only the current row, so the caller must already have called Read. The reader
			// is closed here, and the caller's using block then disposes it a second time, which
			// SqlDataReader allows.
			rdr.Close();
			rdr.Dispose();
			return MailManageinfo;
		}
		/// <summary>
		/// 获得实体的DataTable对象
		/// </summary>
		/// <returns>实体的DataTable对象对象</returns>
		private static M_MailManage GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_MailManage MailManageinfo=new M_MailManage();
			// Only row 0 is mapped; an empty table yields the plain constructed entity, the same
			// shape GetSelect returns on a miss.
			if (Rowsinfo.Rows.Count > 0)
			{
				MailManageinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				MailManageinfo.Email = Rowsinfo.Rows[0]["Email"].ToString();
				MailManageinfo.Postfix = Rowsinfo.Rows[0]["Postfix"].ToString();
				MailManageinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
				MailManageinfo.BackMostTime = DataConverter.CDate(Rowsinfo.Rows[0]["BackMostTime"].ToString());
				MailManageinfo.SubscribeToType = Rowsinfo.Rows[0]["SubscribeToType"].ToString();
				MailManageinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				MailManageinfo.State = DataConverter.CBool(Rowsinfo.Rows[0]["State"].ToString());
			}
			return MailManageinfo;
		}
		
		#endregion
	}
}

/*
 * Maps M_MuPage entities to the ZL_MuPage table, keyed by U_PageID, through SqlHelper. Most work
 * goes through PR_MuPage_* procedures; the single-row delete is an inline DELETE statement. Writes
 * share the seven-value array from GetParameters, and the insert adds a separate output parameter
 * for the new key. Single-row reads go through GetInfoFromReader, and a lookup with no match
 * returns a newly constructed M_MuPage rather than null. Filtering and listing return DataTables
 * straight from the procedures.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_MuPage
	/// </summary>
	public class SD_MuPage:ID_MuPage
	{
		public SD_MuPage()
		{}
		#region  BasicMethod
		///<summary>
		/// 增加一条数据
		///</summary>
		public int GetInsert(EvreTix.Model.M_MuPage muPage)
		{			
			SqlParameter[] parameters = GetParameters(muPage);
			// The output parameter @U_PageID is kept outside the main array and handed to
			// Getprretrun on its own. ObjectToInt32 turns whatever Getprretrun returns into the
			// int key reported to the caller.
			SqlParameter paraeter= new SqlParameter("@U_PageID", SqlDbType.Int);
			paraeter.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun("PR_MuPage_GetInsert", parameters, paraeter));
		}

		public bool GetUpdate(EvreTix.Model.M_MuPage muPage)
		{
			SqlParameter[] parameters = GetParameters(muPage);
			// U_PageID is sent with the other six values as @U_PageID; the bool comes from
			// ExecuteProc.
			return SqlHelper.ExecuteProc("PR_MuPage_GetUpdate",parameters);
		}
		public bool InsertUpdate(EvreTix.Model.M_MuPage muPage)
		{			
			SqlParameter[] parameters = GetParameters(muPage);
			// Uses the same seven-value set as the insert and update; only the procedure differs.
			return SqlHelper.ExecuteProc("PR_MuPage_InsertUpdate",parameters);
		}
		#endregion  BasicMethod

		#region 提供给标签使用的方法
		///<summary>
		/// 删除一条数据
		///</summary>
        public bool GetDelete(int MuPageID)
        {
            string str;
            // This delete runs literal SQL rather than a procedure, but the key is still bound as
            // a typed @U_PageID parameter. ExecuteSql supplies the result.
            str = "DELETE FROM ZL_MuPage WHERE U_PageID=@U_PageID";
            SqlParameter[] parameters = 
            {
                new SqlParameter("@U_PageID",SqlDbType.Int,4)
            };
            parameters[0].Value = MuPageID;
            return SqlHelper.ExecuteSql(str,parameters);
        }
        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            // The WHERE text is passed as a 500-character NVarChar value for the procedure to
            // apply; anything longer is cut at that size.
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc("PR_MuPage_Delete_Where", parameters);
        }
				/// <summary>
		/// 获得实体数据
		/// </summary>
		public M_MuPage  GetSelect(int MuPageID){
			SqlParameter[] parameters = {
					new SqlParameter("@U_PageID", SqlDbType.Int,4)
			};
			parameters[0].Value = MuPageID;

			// Only the first matching row is read, and GetInfoFromReader closes the reader before
			// the using block ends.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MuPage_GetSelect",parameters))
			{				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_MuPage();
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
            // Positions 0, 1 and 2 hold the WHERE text, the select list and the ORDER BY text, in
            // the order the array declares them.
            Parameters[0].Value = strSQL;
            Parameters[1].Value = strSelect;
            Parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_MuPage_Select_Where", Parameters);
        }
		/// <summary>
		/// 获取全部数据 
		/// </summary>
		public DataTable Select_All()
		{
			// The listing procedure takes no inputs, so a null array is passed.
			SqlParameter[] Parameters = null;

			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_MuPage_Select_All", Parameters);
		}
		#endregion
		#region Private Functions and SQL Statements
		/// <summary>
		/// 获取参数
		/// </summary>
		/// <param name="MuPageinfo">表实体</param>
		/// <returns>参数集合</returns>
		private static SqlParameter[] GetParameters(M_MuPage MuPageinfo)
		{
			// @U_Xml is declared as NText without a size, while @U_PageUrl is capped at 255
			// characters. Values are bound by index below, so array order and assignment order
			// must stay aligned.
			SqlParameter[] parameters = {
					new SqlParameter("@U_PageID", SqlDbType.Int,4),
					new SqlParameter("@U_PClass", SqlDbType.Int,4),
					new SqlParameter("@U_Class", SqlDbType.Int,4),
					new SqlParameter("@U_Pagenum", SqlDbType.Int,4),
					new SqlParameter("@U_PageUrl", SqlDbType.NVarChar,255),
					new SqlParameter("@U_Xml", SqlDbType.NText),
					new SqlParameter("@U_Tid", SqlDbType.Int,4)			};
			parameters[0].Value = MuPageinfo.U_PageID;
			parameters[1].Value = MuPageinfo.U_PClass;
			parameters[2].Value = MuPageinfo.U_Class;
			parameters[3].Value = MuPageinfo.U_Pagenum;
			parameters[4].Value = MuPageinfo.U_PageUrl;
			parameters[5].Value = MuPageinfo.U_Xml;
			parameters[6].Value = MuPageinfo.U_Tid;
			return parameters;
		}
		/// <summary>
		/// 获得实体的Reader对象
		/// </summary>
		/// <returns>实体的Reader对象</returns>
		private static M_MuPage GetInfoFromReader(SqlDataReader rdr)
		{
			M_MuPage MuPageinfo = new M_MuPage();
			// Five of the seven columns go through CLng after ToString. U_PageUrl and U_Xml are
			// kept as raw text, with a DBNull becoming an empty string.
			MuPageinfo.U_PageID = DataConverter.CLng(rdr["U_PageID"].ToString());
			MuPageinfo.U_PClass = DataConverter.CLng(rdr["U_PClass"].ToString());
			MuPageinfo.U_Class = DataConverter.CLng(rdr["U_Class"].ToString());
			MuPageinfo.U_Pagenum = DataConverter.CLng(rdr["U_Pagenum"].ToString());
			MuPageinfo.U_PageUrl = rdr["U_PageUrl"].ToString();
			MuPageinfo.U_Xml = rdr["U_Xml"].ToString();
			MuPageinfo.U_Tid = DataConverter.CLng(rdr["U_Tid"].ToString());
			// The reader is closed here, so the caller cannot read further rows from it.
			rdr.Close();
			rdr.Dispose();
			return MuPageinfo;
		}
		/// <summary>
		/// 获得实体的DataTable对象
		/// </summary>
		/// <returns>实体的DataTable对象对象</returns>
		private static M_MuPage GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_MuPage MuPageinfo=new M_MuPage();
			// Maps row 0 only; an empty table returns the entity as constructed.
			if (Rowsinfo.Rows.Count > 0)
			{
				MuPageinfo.U_PageID = DataConverter.CLng(Rowsinfo.Rows[0]["U_PageID"].ToString());
				MuPageinfo.U_PClass = DataConverter.CLng(Rowsinfo.Rows[0]["U_PClass"].ToString());
				MuPageinfo.U_Class = DataConverter.CLng(Rowsinfo.Rows[0]["U_Class"].ToString());
				MuPageinfo.U_Pagenum = DataConverter.CLng(Rowsinfo.Rows[0]["U_Pagenum"].ToString());
				MuPageinfo.U_PageUrl = Rowsinfo.Rows[0]["U_PageUrl"].ToString();
				MuPageinfo.U_Xml = Rowsinfo.Rows[0]["U_Xml"].ToString();
				MuPageinfo.U_Tid = DataConverter.CLng(Rowsinfo.Rows[0]["U_Tid"].ToString());
			}
			return MuPageinfo;
		}
		
		#endregion  Private Functions
	}
}

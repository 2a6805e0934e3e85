/*
 * Reads and writes job records, passing M_VJobInfo models to SQL Server through SqlHelper. Most
 * operations call PR_VJobInfo_* stored procedures; the delete by id runs an inline parameterized
 * DELETE against ZL_VJobInfo instead. GetParameters turns one model into the ten named parameters
 * used by insert, update and upsert. The single-row lookup maps its result back through
 * GetInfoFromReader. The where/select/order-by text from callers is passed to the search and
 * delete procedures as plain values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_VJobInfo
	/// </summary>
	public class SD_VJobInfo:ID_VJobInfo
	{
		/// <summary>
		/// Has no fields, so instances carry no state between calls.
		/// </summary>
		public SD_VJobInfo()
		{}
		#region  BasicMethod



		#region  ExtensionMethod

		/// <summary>
		/// 新增一条数据
		/// </summary>
		public int GetInsert(M_VJobInfo vJobInfo)
		{
			string sql = "PR_VJobInfo_GetInsert";
			SqlParameter[] parameters = GetParameters(vJobInfo);
		    // The generated Jid is returned through this output parameter, which Getprretrun
		    // receives separately from the input array. Its result is then converted with
		    // ObjectToInt32.
		    SqlParameter paraout = new SqlParameter("@Jid",System.Data.SqlDbType.Int);
           paraout.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql,parameters,paraout));
		}
				/// <summary>
		/// 跟新一条数据
		/// </summary>
		public bool GetUpdate(M_VJobInfo vJobInfo)
		{
			string sql = "PR_VJobInfo_GetUpdate";
			// Uses the same ten parameters as GetInsert, with Jid taken from the model.
			SqlParameter[] parameters = GetParameters(vJobInfo);
			return SqlHelper.ExecuteProc(sql,parameters);
		}
        
		/// <summary>
		/// 存在更新，不存在新增
		/// </summary>
		public bool InsertUpdate(M_VJobInfo vJobInfo)
		{
			string sql = "PR_VJobInfo_InsertUpdate";
			// The procedure chooses between insert and update. This method only forwards the
			// parameters and its boolean outcome.
			SqlParameter[] parameters = GetParameters(vJobInfo);
			return SqlHelper.ExecuteProc(sql,parameters);
		}
						 /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool GetDelete(int VJobInfoID)
		{
			// Unlike the other methods, this delete runs SQL text through ExecuteSql rather than a
			// procedure. The id is still bound through @Jid, not concatenated into the text.
			string sql = "DELETE FROM ZL_VJobInfo WHERE Jid=@Jid";
			SqlParameter[] parameters =
			{
					new SqlParameter("@Jid",SqlDbType.Int,4)			};
			parameters[0].Value = VJobInfoID;
			return SqlHelper.ExecuteSql(sql,parameters);
		}
										/// <summary>
		/// 自定义删除数据
		/// </summary>
		public  bool Delete_Where(string strSQL)
		{
			string sql = "PR_VJobInfo_Delete_Where";
			SqlParameter[] parameters =
			{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)			};
			// The condition is handed over as one NVarChar value of up to 500 characters; its
			// meaning is left to the procedure.
			parameters[0].Value = strSQL;			
			return SqlHelper.ExecuteProc(sql,parameters);
		}
						/// <summary>
		/// 根据ID得到数据
		/// </summary>
		public  EvreTix.Model.M_VJobInfo GetSelect(int VJobInfoID)
		{
  
			SqlParameter[] parameters =
			{
					new SqlParameter("@Jid",SqlDbType.Int,4)			};
			parameters[0].Value = VJobInfoID;
			// The using block releases the reader whether or not a row is found. A missing id, say
			// 0, gives a new empty M_VJobInfo rather than null.
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_VJobInfo_GetSelect",parameters))
			{
	            if (rdr.Read())
	            {
					return GetInfoFromReader(rdr);
				}
				return new M_VJobInfo();
			}
				}
						/// <summary>
		/// 自定义搜索数据
		/// </summary>
		public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
		{
			string sql = "PR_VJobInfo_Select_Where";
			SqlParameter[] parameters =
			{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)			};
			// The three values supply the where clause, the selected columns and the ordering, in
			// that order.
			parameters[0].Value = strSQL;
			parameters[1].Value = strSelect;
			parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,parameters);
		}
										 /// <summary>
		/// 获取全部列表
		/// </summary>
		public  DataTable Select_All()
		{
			string sql = "PR_VJobInfo_Select_All";
			// No parameters are sent, hence the null array.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,null);
		}

		/// <summary>
        /// 参数构造函数
		/// </summary>
		private static SqlParameter[] GetParameters(M_VJobInfo VJobInfoinfo)
		{
			// Positions 0 to 9 are filled by index below, so the declaration order and the
			// assignments must stay aligned. The two DateTime parameters carry Jaddtime and
			// Jendtime, and Jinfo is NText with no size.
			SqlParameter[] parameters = 
			{
					new SqlParameter("@Jid",SqlDbType.Int,4),
					new SqlParameter("@JBclass",SqlDbType.Int,4),
					new SqlParameter("@JSclass",SqlDbType.Int,4),
					new SqlParameter("@Jname",SqlDbType.NVarChar,255),
					new SqlParameter("@Jadd",SqlDbType.NVarChar,255),
					new SqlParameter("@Jnum",SqlDbType.Int,4),
					new SqlParameter("@Jaddtime",SqlDbType.DateTime,8),
					new SqlParameter("@Jendtime",SqlDbType.DateTime,8),
					new SqlParameter("@Jinfo",SqlDbType.NText),
					new SqlParameter("@JotherClass",SqlDbType.NVarChar,255)};
			parameters[0].Value = VJobInfoinfo.Jid;
			parameters[1].Value = VJobInfoinfo.JBclass;
			parameters[2].Value = VJobInfoinfo.JSclass;
			parameters[3].Value = VJobInfoinfo.Jname;
			parameters[4].Value = VJobInfoinfo.Jadd;
			parameters[5].Value = VJobInfoinfo.Jnum;
			parameters[6].Value = VJobInfoinfo.Jaddtime;
			parameters[7].Value = VJobInfoinfo.Jendtime;
			parameters[8].Value = VJobInfoinfo.Jinfo;
			parameters[9].Value = VJobInfoinfo.JotherClass;

			return parameters;
		}
		    /// <summary>
        /// dataReader对像到实体
        /// </summary>
		private static M_VJobInfo GetInfoFromReader(SqlDataReader rdr)
		{
			M_VJobInfo VJobInfoinfo=new M_VJobInfo();
			// Every value passes through ToString() first. A NULL column becomes "" before
			// DataConverter.CLng or CDate converts it, and text columns keep that empty string.
			VJobInfoinfo.Jid =DataConverter.CLng(rdr["Jid"].ToString());
			VJobInfoinfo.JBclass =DataConverter.CLng(rdr["JBclass"].ToString());
			VJobInfoinfo.JSclass =DataConverter.CLng(rdr["JSclass"].ToString());
			VJobInfoinfo.Jname =rdr["Jname"].ToString();
			VJobInfoinfo.Jadd =rdr["Jadd"].ToString();
			VJobInfoinfo.Jnum =DataConverter.CLng(rdr["Jnum"].ToString());
			// Both date columns are parsed from their string form by DataConverter.CDate.
			VJobInfoinfo.Jaddtime =DataConverter.CDate(rdr["Jaddtime"].ToString());
			VJobInfoinfo.Jendtime =DataConverter.CDate(rdr["Jendtime"].ToString());
			VJobInfoinfo.Jinfo =rdr["Jinfo"].ToString();
			VJobInfoinfo.JotherClass =rdr["JotherClass"].ToString();
			// Closing the reader here ends its use for the calling GetSelect as well.
			rdr.Close();
			rdr.Dispose();
		return VJobInfoinfo;
		}
        /// <summary>
        /// Datatable复制到实体
        /// </summary>
        private static M_VJobInfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VJobInfo model = new M_VJobInfo();
            // Copies only row 0. A table with no rows returns the model untouched.
            if (Rowsinfo.Rows.Count > 0)
            {      
                model.Jid = DataConverter.CLng(Rowsinfo.Rows[0]["Jid"].ToString());
                model.JBclass = DataConverter.CLng(Rowsinfo.Rows[0]["JBclass"].ToString());
                model.JSclass = DataConverter.CLng(Rowsinfo.Rows[0]["JSclass"].ToString());
                model.Jname = Rowsinfo.Rows[0]["Jname"].ToString();
                model.Jadd = Rowsinfo.Rows[0]["Jadd"].ToString();
                model.Jnum = DataConverter.CLng(Rowsinfo.Rows[0]["Jnum"].ToString());
                model.Jaddtime = DataConverter.CDate(Rowsinfo.Rows[0]["Jaddtime"].ToString());
                model.Jendtime = DataConverter.CDate(Rowsinfo.Rows[0]["Jendtime"].ToString());
                model.Jinfo = Rowsinfo.Rows[0]["Jinfo"].ToString();
                model.JotherClass = Rowsinfo.Rows[0]["JotherClass"].ToString();
            }
            return model;
        }
	#endregion
	#endregion
	}
}

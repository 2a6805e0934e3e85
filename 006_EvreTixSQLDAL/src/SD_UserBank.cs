/*
 * Reads and writes user bank records through stored procedures named PR_UserBank_*, mapping
 * between M_UserBank objects and SQL parameters or result rows. Insert, update and upsert all
 * build their input from GetParameters, which turns one model into seven named parameters. The
 * lookup by id reads a single row and copies it into a model through GetInfoFromReader. The custom
 * delete and search methods pass caller-supplied text straight to their procedures. Every database
 * call goes through SqlHelper, so no connection handling lives in this class.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_UserBank
	/// </summary>
	public class SD_UserBank:ID_UserBank
	{
		/// <summary>
		/// Holds no fields, so each call builds its own parameters and shares nothing with other
		/// calls.
		/// </summary>
		public SD_UserBank()
		{}

		#region  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// 新增一条数据
		/// </summary>
		public int GetInsert(M_UserBank userBank)
		{
			string sql = "PR_UserBank_GetInsert";
			SqlParameter[] parameters = GetParameters(userBank);
		    // The new id comes back through this output parameter, which is handed to Getprretrun
		    // separately from the input array. Whatever Getprretrun returns is then converted to
		    // an int.
		    SqlParameter paraout = new SqlParameter("@Bank_ID",System.Data.SqlDbType.Int);
           paraout.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql,parameters,paraout));
		}
				/// <summary>
		/// 跟新一条数据
		/// </summary>
		public bool GetUpdate(M_UserBank userBank)
		{
			string sql = "PR_UserBank_GetUpdate";
			// Sends the same seven parameters as GetInsert, including the model's Bank_ID.
			SqlParameter[] parameters = GetParameters(userBank);
			return SqlHelper.ExecuteProc(sql,parameters);
		}
        
		/// <summary>
		/// 存在更新，不存在新增
		/// </summary>
		public bool InsertUpdate(M_UserBank userBank)
		{
			string sql = "PR_UserBank_InsertUpdate";
			// Whether a row is updated or inserted is decided inside the procedure. The C# side
			// only supplies the full parameter set and returns the procedure's boolean result.
			SqlParameter[] parameters = GetParameters(userBank);
			return SqlHelper.ExecuteProc(sql,parameters);
		}
						 /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool GetDelete(int UserBankID)
		{
			string sql = "PR_UserBank_GetDelete";
			SqlParameter[] parameters =
			{
					new SqlParameter("@Bank_ID",SqlDbType.Int,4)			};
			parameters[0].Value = UserBankID;
			return SqlHelper.ExecuteProc(sql,parameters);
		}
										/// <summary>
		/// 自定义删除数据
		/// </summary>
		public  bool Delete_Where(string strSQL)
		{
			string sql = "PR_UserBank_Delete_Where";
			SqlParameter[] parameters =
			{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)			};
			// The whole condition goes to the procedure as one text value, declared at up to 500
			// characters.
			parameters[0].Value = strSQL;			
			return SqlHelper.ExecuteProc(sql,parameters);
		}
						/// <summary>
		/// 根据ID得到数据
		/// </summary>
		public  EvreTix.Model.M_UserBank GetSelect(int UserBankID)
		{
  
			SqlParameter[] parameters =
			{
					new SqlParameter("@Bank_ID",SqlDbType.Int,4)			};
			parameters[0].Value = UserBankID;
			// The using block disposes the reader on both return paths. When no row matches, for
			// example for an id of 0, the method returns a fresh M_UserBank rather than null, so
			// callers must inspect its fields to tell a miss from a hit.
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_UserBank_GetSelect",parameters))
			{
	            if (rdr.Read())
	            {
					return GetInfoFromReader(rdr);
				}
				return new M_UserBank();
			}
				}
						/// <summary>
		/// 自定义搜索数据
		/// </summary>
		public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
		{
			string sql = "PR_UserBank_Select_Where";
			SqlParameter[] parameters =
			{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)			};
			// The values fill, in order, the where text, the select-column text and the order-by
			// text, declared at 500, 500 and 250 characters.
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
			string sql = "PR_UserBank_Select_All";
			// Passes null because this procedure takes no parameters.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,null);
		}
		    /// <summary>
        /// 参数构造函数
		/// </summary>
		private static SqlParameter[] GetParameters(M_UserBank UserBankinfo)
		{
			// Each array position is filled by index below, so a parameter added or moved here
			// needs its index assignment changed to match. Remark is NText and has no declared
			// size.
			SqlParameter[] parameters = 
			{
					new SqlParameter("@Bank_ID",SqlDbType.Int,4),
					new SqlParameter("@UserID",SqlDbType.Int,4),
					new SqlParameter("@BankName",SqlDbType.NVarChar,50),
					new SqlParameter("@BankUserName",SqlDbType.NVarChar,50),
					new SqlParameter("@BankNumber",SqlDbType.NVarChar,50),
					new SqlParameter("@CardType",SqlDbType.NVarChar,50),
					new SqlParameter("@Remark",SqlDbType.NText)};
			parameters[0].Value = UserBankinfo.Bank_ID;
			parameters[1].Value = UserBankinfo.UserID;
			parameters[2].Value = UserBankinfo.BankName;
			parameters[3].Value = UserBankinfo.BankUserName;
			parameters[4].Value = UserBankinfo.BankNumber;
			parameters[5].Value = UserBankinfo.CardType;
			parameters[6].Value = UserBankinfo.Remark;

			return parameters;
		}
		    /// <summary>
        /// dataReader对像到实体
        /// </summary>
		private static M_UserBank GetInfoFromReader(SqlDataReader rdr)
		{
			M_UserBank UserBankinfo=new M_UserBank();
			UserBankinfo.Bank_ID =DataConverter.CLng(rdr["Bank_ID"].ToString());
			UserBankinfo.UserID =DataConverter.CLng(rdr["UserID"].ToString());
			// DBNull.ToString() yields an empty string, so NULL text columns arrive as "" rather
			// than null, while the id columns go through DataConverter.CLng.
			UserBankinfo.BankName =rdr["BankName"].ToString();
			UserBankinfo.BankUserName =rdr["BankUserName"].ToString();
			UserBankinfo.BankNumber =rdr["BankNumber"].ToString();
			UserBankinfo.CardType =rdr["CardType"].ToString();
			UserBankinfo.Remark =rdr["Remark"].ToString();
			// The reader is closed here, so it cannot serve further rows once this method returns.
			rdr.Close();
			rdr.Dispose();
		return UserBankinfo;
		}
        /// <summary>
        /// Datatable复制到实体
        /// </summary>
        private static M_UserBank GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_UserBank model = new M_UserBank();
            // Only the first row is copied. An empty table yields a fresh model with nothing
            // assigned.
            if (Rowsinfo.Rows.Count > 0)
            {      
              model.Bank_ID=DataConverter.CLng(Rowsinfo.Rows[0]["Bank_ID"].ToString()); 
              model.UserID=DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString()); 
              model.BankName=Rowsinfo.Rows[0]["BankName"].ToString();
              model.BankUserName=Rowsinfo.Rows[0]["BankUserName"].ToString();
              model.BankNumber=Rowsinfo.Rows[0]["BankNumber"].ToString();
              model.CardType=Rowsinfo.Rows[0]["CardType"].ToString();
              model.Remark=Rowsinfo.Rows[0]["Remark"].ToString();
            }
            return model;
        }
	#endregion
	#endregion
	}
}

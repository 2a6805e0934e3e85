/*
 * Maps M_BindPro entities to and from SQL Server through named stored procedures called via
 * SqlHelper. The three write methods all take their parameters from GetParameters, so the
 * six-parameter set is defined in one place. The single-record read turns the first returned row
 * into an entity with GetInfoFromReader. The condition-based methods pass caller-written condition
 * and ordering text through as parameter values.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// SQLServer数据访问类:M_BindPro
	/// </summary>
	public class SD_BindPro : ID_BindPro
	{
		public SD_BindPro()
		{}
		
		#region  ExtensionMethod
		/// <summary>
		/// 插入一条记录 (使用存储过程)
		/// </summary>
		public bool GetInsert(M_BindPro bindPro)
		{
			// GetInsert, GetUpdate and InsertUpdate all send the same six parameters, @ID
			// included, and differ only in the procedure name; the result is whatever bool
			// SqlHelper.ExecuteProc reports.
			string sp_Name="PR_BindPro_GetInsert";
			SqlParameter[] parameters = GetParameters(bindPro);
			return SqlHelper.ExecuteProc(sp_Name,parameters);
		}
		
		/// <summary>
		/// 修改一条数据 (使用存储过程)
		/// </summary>
		public bool GetUpdate(M_BindPro bindPro)
		{
			string sp_Name="PR_BindPro_GetUpdate";
			SqlParameter[] parameters = GetParameters(bindPro);
			return SqlHelper.ExecuteProc(sp_Name,parameters);
		}
		
		
		/// <summary>
		/// 增加或修改一条数据 (使用存储过程)
		/// </summary>
		public bool InsertUpdate(M_BindPro bindPro)
		{
			string sp_Name="PR_BindPro_InsertUpdate";
			SqlParameter[] parameters = GetParameters(bindPro);
			return SqlHelper.ExecuteProc(sp_Name,parameters);
		}
		
		/// <summary>
		/// 删除一条数据(使用存储过程)
		/// </summary>
		public bool GetDelete(int BindProID)
		{
			string sp_Name="PR_BindPro_GetDelete";
			// The argument is bound to a parameter named @ID, not @BindProID, so the procedure
			// receives it under that name.
			SqlParameter[] parameters ={
				new SqlParameter("@ID",SqlDbType.Int,4)
				}; 
			parameters[0].Value = BindProID; 
			
			return SqlHelper.ExecuteProc(sp_Name,parameters);
		}
		
		
		/// <summary>			
		/// 根据条件删除记录(使用存储过程)
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			string sp_Name="PR_BindPro_Delete_Where";
			// The condition text travels as a parameter value sized NVarChar(500), so for an input
			// parameter ADO.NET sends at most 500 characters of it.
			SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
			parameters[0].Value = strSQL; 

			return SqlHelper.ExecuteProc(sp_Name,parameters);
		}
		
		/// <summary>
		/// 根据ID得到一个对象实体(使用存储过程)
		/// </summary>
		public M_BindPro GetSelect(int BindProID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = BindProID;
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_BindPro_GetSelect",parameters))
			{
				// Only the first row is used; when the procedure returns none, a new M_BindPro
				// with default field values is returned instead of null.
				if (rdr.Read())
				{
					// GetInfoFromReader closes and disposes the reader itself, so nothing may read
					// from rdr after this call even though the using block still disposes it.
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_BindPro();
				}
			}
		}
		
		/// <summary>
		/// 根据条件获取记录(使用存储过程)
		/// </summary>
		public DataTable Select_Where(string strSQL, string Orderby)
		{
			string sp_Name="PR_BindPro_Select_Where";
			// The condition and ordering texts are sent as parameter values sized 500 and 250
			// characters.
			SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
			parameters[0].Value = strSQL; 
			parameters[1].Value = Orderby; 
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sp_Name,parameters);
		}
		
		/// <summary>
		/// 获取所有记录(使用存储过程)
		/// </summary>
		public DataTable Select_All()
		{
			string sp_Name="PR_BindPro_Select_All";			 
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sp_Name);
		}
		
		private static SqlParameter[] GetParameters(M_BindPro BindProinfo)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@BindProID", SqlDbType.Int,4),
					new SqlParameter("@ProID", SqlDbType.Int,4),
					new SqlParameter("@ProName",SqlDbType.NVarChar,255),
					new SqlParameter("@Jiage", SqlDbType.Money),
					new SqlParameter("@Pronum", SqlDbType.Int,4)};
			parameters[0].Value = BindProinfo.ID;
			parameters[1].Value = BindProinfo.BindProID;
			parameters[2].Value = BindProinfo.ProID;
			parameters[3].Value = BindProinfo.ProName; 
			parameters[4].Value = BindProinfo.Jiage;
			parameters[5].Value = BindProinfo.Pronum;
			return parameters;
		}
		
		private static M_BindPro GetInfoFromReader(SqlDataReader rdr)
		{
			M_BindPro BindProinfo=new M_BindPro();
			// Each numeric column goes through its string form before DataConverter converts it; a
			// DBNull becomes an empty string through ToString first.
			BindProinfo.ID=DataConverter.CLng(rdr["ID"].ToString());
		                                 BindProinfo.BindProID=DataConverter.CLng(rdr["BindProID"].ToString());
		                                 BindProinfo.ProID=DataConverter.CLng(rdr["ProID"].ToString());
		                                 BindProinfo.ProName = rdr["ProName"].ToString();
		                                 BindProinfo.Jiage=DataConverter.CDouble(rdr["Jiage"].ToString());
		                                 BindProinfo.Pronum=DataConverter.CLng(rdr["Pronum"].ToString());
		                                 
			rdr.Close();
            rdr.Dispose();
			return BindProinfo;
		}
		
		private static M_BindPro GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_BindPro BindProinfo=new M_BindPro();
			// An empty table yields a default entity; only the first row is mapped, and later rows
			// are ignored.
			if (Rowsinfo.Rows.Count > 0)
			{
				BindProinfo.ID=DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
		                                 BindProinfo.BindProID=DataConverter.CLng(Rowsinfo.Rows[0]["BindProID"].ToString());
		                                 BindProinfo.ProID=DataConverter.CLng(Rowsinfo.Rows[0]["ProID"].ToString());
		                                 BindProinfo.ProName = Rowsinfo.Rows[0]["ProName"].ToString();
		                                 BindProinfo.Jiage=DataConverter.CDouble(Rowsinfo.Rows[0]["Jiage"].ToString());
		                                 BindProinfo.Pronum=DataConverter.CLng(Rowsinfo.Rows[0]["Pronum"].ToString());
		                              		 
			}
			return BindProinfo;
		}
		#endregion  ExtensionMethod
	}
}

/*
 * Maps M_GM_PayToGM objects onto stored procedures named PR_GM_PayToGM_*, called through SqlHelper
 * instead of SQL text. Insert, update and insert-or-update all send the six parameters from
 * GetParameters, and each procedure decides which of them it uses. Delete_Where and Select_Where
 * pass the caller's condition, column and ordering text to their procedures as ordinary parameter
 * values. Single-row reads map through GetInfoFromReader, which closes the reader, and a missing
 * row produces an empty model.
 */
using System;
using System.Data;
using System.Data.SqlClient ;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
	
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:M_GM_PayToGM
    /// </summary>
		
	 public class SD_GM_PayToGM:ID_GM_PayToGM
    {
		#region  Method
		 
		
		#region 插入
/// <summary>
		/// 返回 新增的ID
		/// </summary>
		public int GetInsert(EvreTix.Model.M_GM_PayToGM gmPaytogm)
		{
			string sqlStr="PR_GM_PayToGM_GetInsert";
			SqlParameter[] sqlParams = GetParameters(gmPaytogm);
			// A separate @PT_ID parameter is created alongside the six from GetParameters and
			// handed to Getprretrun on its own.
			SqlParameter pram=new SqlParameter("@PT_ID",SqlDbType.Int);
			// Setting Output direction lets the procedure write a value back into pram after it
			// runs.
			pram.Direction=ParameterDirection.Output;
			
			// Whatever Getprretrun returns goes through ObjectToInt32 and becomes this method's
			// int result.
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr,sqlParams,pram));
		}
		#endregion		
		
		#region 更新
/// <summary>
		/// 修 改 一 条 数 据
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_GM_PayToGM gmPaytogm)
		{
			string sqlStr="PR_GM_PayToGM_GetUpdate";
			SqlParameter[] sqlParams = GetParameters(gmPaytogm);
			// ExecuteProc runs the procedure with the full parameter set, and its bool is
			// returned.
			return SqlHelper.ExecuteProc(sqlStr,sqlParams);
		}
		#endregion		
		
		#region 插入或更新
/// <summary>
		/// 插 入 或 更 新 数 据
		/// </summary>
		public bool InsertUpdate(EvreTix.Model.M_GM_PayToGM gmPaytogm)
		{
			// Whether a row is inserted or updated is decided inside PR_GM_PayToGM_InsertUpdate.
			// This method only sends the same six values.
			string sqlStr="PR_GM_PayToGM_InsertUpdate";
			SqlParameter[] sqlParams = GetParameters(gmPaytogm);
			return SqlHelper.ExecuteProc(sqlStr,sqlParams);
		}
		#endregion
		
		#region 删除
/// <summary>
		/// 删 除 一 条 数 据
		/// </summary>
		public bool GetDelete(int GM_PayToGMID)
		{
			string sqlStr="PR_GM_PayToGM_GetDelete";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@PT_ID",SqlDbType.Int,4),
			};
			// The key is sent as @PT_ID, the same name GetParameters uses for the model's PT_ID.
			sqlParams[0].Value = GM_PayToGMID;
			return SqlHelper.ExecuteProc(sqlStr,sqlParams);   
		}

/// <summary>
		/// 按 条 件 删 除 数 据
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			// strSQL travels as data in @WhereCondition, declared as NVarChar 500. How it is
			// applied is up to the procedure.
			string sqlStr="PR_GM_PayToGM_Delete_Where";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
			};
			sqlParams[0].Value = strSQL;
			return SqlHelper.ExecuteProc(sqlStr,sqlParams);   
		}

		
		#endregion
		
		#region 实体
/// <summary>
		/// 返 回 单 条 数 据 的 实 体
		/// </summary>
		public EvreTix.Model.M_GM_PayToGM GetSelect(int GM_PayToGMID)
		{
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@PT_ID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = GM_PayToGMID;
		    // CommandType.StoredProcedure makes the second argument a procedure name rather than
		    // SQL text.
		    using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_GM_PayToGM_GetSelect", sqlParams))
			{
				if (rdr.Read())
				{
					// GetInfoFromReader closes the reader before the using block disposes it.
					return GetInfoFromReader(rdr);
				}
				// No row yields a default model, so callers must inspect its fields instead of
				// testing for null.
				return new EvreTix.Model.M_GM_PayToGM();
			}
		}
		#endregion 
		
		#region 选择_条件_字段_排序

		/// <summary>
		/// 返 回 多 条 数 据
		/// </summary>
		public DataTable Select_Where(string strSQL,string strSelect , string Orderby )
		{
			// The three strings are sent as @WhereCondition, @SelectCondition and
			// @OrderByExpression. With a stored procedure, these names, not their positions, tie
			// them to the procedure's arguments.
			string sqlStr="PR_GM_PayToGM_Select_Where";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
				new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
				new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
				new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250),
			};
			sqlParams[0].Value = strSQL;
			sqlParams[1].Value = strSelect;
			sqlParams[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr, sqlParams);
		}

		#endregion
		
		#region 选择_全部
		/// <summary>
		/// 返 回 多 条 数 据
		/// </summary>
		public DataTable Select_All()
		{
			string sqlStr="PR_GM_PayToGM_Select_All";
			// Every row the procedure returns ends up in one DataTable.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sqlStr);	
		}		
		#endregion
		
		#endregion
		
		#region  ExtensionMethod
		
		/// <summary>
		///参 数
		/// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_GM_PayToGM GM_PayToGMinfo)
		{
			// Indexes 0 to 5 are PT_ID, userID, userName, almoney, nonemoney and payTime, and the
			// assignments below follow this order.
			SqlParameter[] sqlParams =  new SqlParameter[]
			{
					new SqlParameter("@PT_ID",SqlDbType.Int,4),
					new SqlParameter("@userID",SqlDbType.Int,4),
					new SqlParameter("@userName",SqlDbType.NVarChar,50),
					new SqlParameter("@almoney",SqlDbType.Money),
					new SqlParameter("@nonemoney",SqlDbType.Money),
					new SqlParameter("@payTime",SqlDbType.DateTime,8),
					};
			
					
			sqlParams[0].Value =  GM_PayToGMinfo.PT_ID;
			sqlParams[1].Value =  GM_PayToGMinfo.userID;
			sqlParams[2].Value =  GM_PayToGMinfo.userName;
			// almoney and nonemoney are sent as Money and read back through CDouble in both
			// mapping helpers.
			sqlParams[3].Value =  GM_PayToGMinfo.almoney;
			sqlParams[4].Value =  GM_PayToGMinfo.nonemoney;
			sqlParams[5].Value =  GM_PayToGMinfo.payTime;
			
			
			return sqlParams;
		}
		
		/// <summary>
		/// 导 出 实 体
		/// </summary>		
		private static EvreTix.Model.M_GM_PayToGM GetInfoFromReader(SqlDataReader rdr)
		{
			EvreTix.Model.M_GM_PayToGM GM_PayToGMinfo=new EvreTix.Model.M_GM_PayToGM();
			
						// Each column is turned into a string before conversion, so DBNull reaches
						// DataConverter as an empty string.
						GM_PayToGMinfo.PT_ID=DataConverter.CLng (rdr["PT_ID"].ToString());
						GM_PayToGMinfo.userID=DataConverter.CLng (rdr["userID"].ToString());
						GM_PayToGMinfo.userName=rdr["userName"].ToString();
						GM_PayToGMinfo.almoney=DataConverter.CDouble (rdr["almoney"].ToString());
						GM_PayToGMinfo.nonemoney=DataConverter.CDouble (rdr["nonemoney"].ToString());
						GM_PayToGMinfo.payTime=DataConverter.CDate (rdr["payTime"].ToString());
					
				
			// Closing here means the caller's reader holds no further rows after this call.
			rdr.Close();
			rdr.Dispose();				
			return GM_PayToGMinfo;
		}

		/// <summary>
		/// 通 用 实 体
		/// </summary>
		private static EvreTix.Model.M_GM_PayToGM GetInfoFromDataTable(DataTable Rowsinfo)
		{
			EvreTix.Model.M_GM_PayToGM GM_PayToGMinfo=new EvreTix.Model.M_GM_PayToGM();
			
        // Only the first row is mapped. An empty table leaves the model at its defaults.
        if (Rowsinfo.Rows.Count>0)
        {
						GM_PayToGMinfo.PT_ID=DataConverter.CLng (Rowsinfo.Rows[0]["PT_ID"].ToString());
						GM_PayToGMinfo.userID=DataConverter.CLng (Rowsinfo.Rows[0]["userID"].ToString());
						GM_PayToGMinfo.userName=Rowsinfo.Rows[0]["userName"].ToString();
						GM_PayToGMinfo.almoney=DataConverter.CDouble (Rowsinfo.Rows[0]["almoney"].ToString());
						GM_PayToGMinfo.nonemoney=DataConverter.CDouble (Rowsinfo.Rows[0]["nonemoney"].ToString());
						GM_PayToGMinfo.payTime=DataConverter.CDate (Rowsinfo.Rows[0]["payTime"].ToString());
						}				
					
			return GM_PayToGMinfo;
		}

        #endregion
    }
}

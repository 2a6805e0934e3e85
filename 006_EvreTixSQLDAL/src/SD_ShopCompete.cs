/*
 * Reads and writes shop-compete records through stored procedures named PR_ShopCompete_*. Insert,
 * update and insert-or-update all build the same seven named parameters from an M_ShopCompete in
 * GetParameters, so a new model field has to be added there and to every procedure that takes the
 * array. A single-record lookup reads the first row with a SqlDataReader and maps it through
 * GetInfoFromReader. Filtered and full listings come back as DataTables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	public class SD_ShopCompete : ID_ShopCompete
    {
		public  SD_ShopCompete()
		{}
				
		#region  成员方法

        /// <summary>
        /// GetInsert, GetUpdate and InsertUpdate differ only in the procedure name they pass, and
        /// each returns whatever SqlHelper.ExecuteProc reports for that call.
        /// </summary>
        public bool GetInsert(EvreTix.Model.M_ShopCompete shopCompete)
		{
            string sql = "PR_ShopCompete_GetInsert";
            SqlParameter[] parameters = GetParameters(shopCompete);
            return SqlHelper.ExecuteProc(sql, parameters);
		}
        public bool GetUpdate(EvreTix.Model.M_ShopCompete shopCompete)
		{
            string sql = "PR_ShopCompete_GetUpdate";
            SqlParameter[] parameters = GetParameters(shopCompete);
            return SqlHelper.ExecuteProc(sql, parameters);
		}
        public bool InsertUpdate(EvreTix.Model.M_ShopCompete shopCompete)
		{
            string sql = "PR_ShopCompete_InsertUpdate"; 
			
            SqlParameter[] parameters = GetParameters(shopCompete);
            return SqlHelper.ExecuteProc(sql, parameters);
		}

		public bool GetDelete(int ShopCompeteID)
		{
            string sql = "PR_ShopCompete_GetDelete";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            parameters[0].Value = ShopCompeteID;
            return SqlHelper.ExecuteProc(sql, parameters);
		}

	

		/// <summary>
		/// The caller's condition text is passed whole as one NVarChar(500) parameter, and how it
		/// is applied is left to PR_ShopCompete_Delete_Where.
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			string sql = "PR_ShopCompete_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[]{
					
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
			parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sql, parameters);
		}

        public EvreTix.Model.M_ShopCompete GetSelect(int ShopCompeteID)
		{
			
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ShopCompeteID;
			// Only the first row is read. If no row comes back, a freshly constructed
			// M_ShopCompete is returned instead of null, so callers must check its fields to
			// detect a miss.
			using(SqlDataReader reader=SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_ShopCompete_GetSelect",parameters))
			{
				if (reader.Read())
				{
					// GetInfoFromReader closes and disposes the reader before it returns, so this
					// using block's Dispose later meets a reader that is already closed.
					return GetInfoFromReader(reader);
				}
				else
				{
                    return new EvreTix.Model.M_ShopCompete();
				}
			}
		}

		public DataTable Select_Where(string strSQL,string strSelect,String Orderby)
		{
			string sql = "PR_ShopCompete_Select_Where";
			SqlParameter[] parameters = new SqlParameter[]{
					
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)			};
			parameters[0].Value = strSQL;
			parameters[1].Value = strSelect;
			parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,parameters);
		}
		public DataTable Select_All()
		{
			string sql = "PR_ShopCompete_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql);
		}
		
		/// <summary>
		/// 公共参数
		/// </summary>
		/// <param name="ShopCompeteinfo"></param>
		/// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_ShopCompete ShopCompeteinfo)
		{
			 // The names must match those declared by each PR_ShopCompete procedure that receives
			 // this array. Values are then assigned by index, so this order and the seven
			 // assignments below must be kept in step.
			 SqlParameter[] parameters = new SqlParameter[]{
								new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@ProID",SqlDbType.Int,4),
				new SqlParameter("@PMoney",SqlDbType.Money),
				new SqlParameter("@AddTime",SqlDbType.DateTime,8),
				new SqlParameter("@UserID",SqlDbType.Int,4),
				new SqlParameter("@ShopType",SqlDbType.Int,4),
				new SqlParameter("@ShopNum",SqlDbType.Int,4)
                                        };
			parameters[0].Value = ShopCompeteinfo.ID;
			parameters[1].Value = ShopCompeteinfo.ProID;
			parameters[2].Value = ShopCompeteinfo.PMoney;
			parameters[3].Value = ShopCompeteinfo.AddTime;
			parameters[4].Value = ShopCompeteinfo.UserID;
			parameters[5].Value = ShopCompeteinfo.ShopType;
			parameters[6].Value = ShopCompeteinfo.ShopNum;
			
			return parameters;
		}
		/// <summary>
		/// 得到对象实体(事务)
		/// </summary>
		/// <param name="rdr"></param>
		/// <returns></returns>
        private static EvreTix.Model.M_ShopCompete GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_ShopCompete ShopCompeteinfo = new EvreTix.Model.M_ShopCompete();
			
			// Each column is turned into text and converted by DataConverter, so the rules in
			// DataConverter decide what a DBNull or a malformed value becomes.
			ShopCompeteinfo.ID =DataConverter.CLng(rdr["ID"].ToString());
			ShopCompeteinfo.ProID =DataConverter.CLng(rdr["ProID"].ToString());
			ShopCompeteinfo.PMoney =DataConverter.CDouble(rdr["PMoney"].ToString());
			ShopCompeteinfo.AddTime =DataConverter.CDate(rdr["AddTime"].ToString());
			ShopCompeteinfo.UserID =DataConverter.CLng(rdr["UserID"].ToString());
            ShopCompeteinfo.ShopType = DataConverter.CLng(rdr["ShopType"].ToString());
			ShopCompeteinfo.ShopNum =DataConverter.CLng(rdr["ShopNum"].ToString());
			// Closing here means the reader serves exactly one row, and callers must not call Read
			// on it again after this method returns.
			rdr.Close();
		    rdr.Dispose();
			return ShopCompeteinfo;
		}
		/// <summary>
		/// 得到数据集值
		/// </summary>
		/// <param name="Rowsinfo"></param>
		/// <returns></returns>
        private static EvreTix.Model.M_ShopCompete GetInfoFromDataTable(DataTable Rowsinfo)
		{
            EvreTix.Model.M_ShopCompete ShopCompeteinfo = new EvreTix.Model.M_ShopCompete();
			 // Only the first row is mapped. An empty table yields a default-constructed model.
			 if(Rowsinfo.Rows.Count > 0)
			{
		
			ShopCompeteinfo.ID =DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
			ShopCompeteinfo.ProID =DataConverter.CLng(Rowsinfo.Rows[0]["ProID"].ToString());
			ShopCompeteinfo.PMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["PMoney"].ToString());
			ShopCompeteinfo.AddTime =DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
			ShopCompeteinfo.UserID =DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
			ShopCompeteinfo.ShopType =DataConverter.CLng(Rowsinfo.Rows[0]["ShopType"].ToString());
			ShopCompeteinfo.ShopNum =DataConverter.CLng(Rowsinfo.Rows[0]["ShopNum"].ToString());
		}
			return ShopCompeteinfo;
			
		}

		#endregion
	}
}

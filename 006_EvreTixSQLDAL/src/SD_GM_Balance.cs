/*
 * Persists and reads balance records for the M_GM_Balance entity through stored procedures whose
 * names all start with PR_GM_Balance_. Each public method names one procedure, builds a
 * SqlParameter array and passes it to SqlHelper, which runs it. GetInsert, GetUpdate and
 * InsertUpdate share GetParameters, so all three send the same seven named values taken from the
 * entity. Reads turn result rows back into entities through GetInfoFromReader. Delete_Where and
 * Select_Where pass caller-built condition text to their procedures as ordinary string parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_GM_Balance : ID_GM_Balance
    {
        ///<summary>
        ///添加一条记录,并返回该记录ID
        ///</summary>	
        public int GetInsert(M_GM_Balance gmBalance)
        {
            string sql;
            sql = "PR_GM_Balance_GetInsert";
            // Reuses the shared seven-parameter set, so the entity's B_ID is sent as well, even
            // though this call creates the record.
            SqlParameter[] parameters = GetParameters(gmBalance);
            // The @B_ID output parameter is passed to Getprretrun separately rather than added to
            // the array. This method never reads its Value itself; it returns whatever Getprretrun
            // yields, converted by ObjectToInt32.
            SqlParameter outputValue = new SqlParameter("@B_ID", SqlDbType.Int);
            outputValue.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, parameters, outputValue));
        }
        ///<summary>
        ///更新一条记录,并返回操作是否成功
        ///</summary>	
        public bool GetUpdate(M_GM_Balance gmBalance)
        {
            string sql;
            sql = "PR_GM_Balance_GetUpdate";
            // Sends the same seven parameters as GetInsert and InsertUpdate and adds nothing else,
            // so any row key has to come from the entity's own B_ID.
            SqlParameter[] parameters = GetParameters(gmBalance);
            return SqlHelper.ExecuteProc(sql, parameters);
        }
        #region ----------- 添加 修改部分 --------------------
        ///<summary>
        ///更新一条记录,如果不存在就插入该记录,并返回操作是否成功
        ///</summary>	
        public bool InsertUpdate(M_GM_Balance gmBalance)
        {
            string sql;
            sql = "PR_GM_Balance_InsertUpdate";
            // Builds the parameters exactly as GetUpdate does and differs only in the procedure
            // name, so the insert-or-update choice is made entirely inside the database.
            SqlParameter[] parameters = GetParameters(gmBalance);
            return SqlHelper.ExecuteProc(sql, parameters);
        }
        #endregion
        ///<summary>
        ///删除一条记录
        ///</summary>	
        public bool GetDelete(int GM_BalanceID)
        {
            string sql;
            sql = "PR_GM_Balance_GetDelete";
            SqlParameter[] parameters = new SqlParameter[] 
                { new SqlParameter("@B_ID", SqlDbType.Int, 4) };
            // The ID is the only input, and the returned boolean is whatever ExecuteProc reports.
            parameters[0].Value = GM_BalanceID;

            return SqlHelper.ExecuteProc(sql, parameters);
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="strSQL">删除条件</param>
        public bool Delete_Where(string strSQL)
        {
            string sql;
            sql = "PR_GM_Balance_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[] 
                { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
            // The condition is declared as NVarChar(500), so the caller's text must fit within 500
            // characters.
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(sql, parameters);
        }

        ///<summary>
        ///得到一个对象实体
        ///</summary>	
        public M_GM_Balance GetSelect(int GM_BalanceID)
        {
            string sql = "PR_GM_Balance_GetSelect";
            SqlParameter[] parameters = new SqlParameter[] 
                {new SqlParameter("@B_ID", SqlDbType.Int, 4) };
            parameters[0].Value = GM_BalanceID;
            // The reader is wrapped in using, so it is disposed even when no row matches.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, sql, parameters))
            {
                if (rdr.Read())
                {
                    // Only the first row is mapped, and GetInfoFromReader closes the reader before
                    // the using block ends.
                    return GetInfoFromReader(rdr);
                }
                // A missing record yields a newly constructed entity instead of null, so callers
                // cannot test for null to detect absence.
                return  new M_GM_Balance();
            }
        }
        /// <summary>
        /// 根据条件查询记录
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <param name="strSelect">要查询的字段</param>
        /// <param name="Orderby">排序条件</param>
        public DataTable Select_Where(string strSQL, string strSelect,string Orderby)
        {
            string sql;
            sql = "PR_GM_Balance_Select_Where";
            SqlParameter[] parameters = new SqlParameter[] 
                { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
                  new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                 new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)};
            // The three strings fill the where, select-list and order-by parameters in that order.
            // The order-by slot allows 250 characters, half the size of the other two.
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, parameters);
        }
        /// <summary>
        /// 得到所有的记录
        /// </summary>
        public DataTable Select_All()
        {
            string sql;
            sql = "PR_GM_Balance_Select_All";						
            // Null is passed for the parameter list because this call supplies no inputs.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, null);
        }
        #region ---------------------------变量设置区------------------------
        #region

        private static SqlParameter[] GetParameters(M_GM_Balance GM_Balanceinfo)
        {
            // The array order is fixed, and the Value assignments below index into it by position.
            // Adding a column therefore means adding both the parameter and its indexed
            // assignment.
            SqlParameter[] _Parameters ={
                                        
		new SqlParameter("@B_ID", SqlDbType.Int, 4),
                                        
		new SqlParameter("@userID", SqlDbType.Int, 4),
                                        
		new SqlParameter("@userName", SqlDbType.NVarChar, 50),
                                        
		new SqlParameter("@BalMoney", SqlDbType.Money),
                                        
		new SqlParameter("@BalTime", SqlDbType.DateTime, 8),
                                        
		new SqlParameter("@BalRemark", SqlDbType.NText),
                                        
		new SqlParameter("@BalCount", SqlDbType.Int, 4)
                                         
        };
            _Parameters[0].Value = GM_Balanceinfo.B_ID;
            _Parameters[1].Value = GM_Balanceinfo.userID;
            _Parameters[2].Value = GM_Balanceinfo.userName;
            _Parameters[3].Value = GM_Balanceinfo.BalMoney;
            _Parameters[4].Value = GM_Balanceinfo.BalTime;
            _Parameters[5].Value = GM_Balanceinfo.BalRemark;
            _Parameters[6].Value = GM_Balanceinfo.BalCount;



            return _Parameters;
        }
        #endregion
        #endregion


        #region------------生成实体-----------
        // 从IDataReader 得到 GM_Balance信息
        private static M_GM_Balance GetInfoFromReader(SqlDataReader rdr)
        {
            M_GM_Balance GM_Balanceinfo = new M_GM_Balance();
	
	        // Every column is read through ToString() and reparsed by DataConverter. The numeric
	        // and date results therefore depend on how DataConverter treats the string form,
	        // including the empty string that a NULL column produces.
	        GM_Balanceinfo.B_ID = DataConverter.CLng(rdr["B_ID"].ToString());
	
	        GM_Balanceinfo.userID = DataConverter.CLng(rdr["userID"].ToString());
	
	        GM_Balanceinfo.userName = rdr["userName"].ToString();
	
	        GM_Balanceinfo.BalMoney = DataConverter.CDouble(rdr["BalMoney"].ToString());
	
	        GM_Balanceinfo.BalTime = DataConverter.CDate(rdr["BalTime"].ToString());
	
	        GM_Balanceinfo.BalRemark = rdr["BalRemark"].ToString();
	
	        GM_Balanceinfo.BalCount = DataConverter.CLng(rdr["BalCount"].ToString());




            // The reader is closed and disposed here, so the caller's reader cannot be read after
            // this call returns.
            rdr.Close();
            rdr.Dispose();

            return GM_Balanceinfo;
        }
        // 从DataTable 得到 GM_Balance信息  
        private static M_GM_Balance GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_GM_Balance GM_Balanceinfo = new M_GM_Balance();
            // An empty table leaves the entity as constructed. Otherwise only row 0 is mapped and
            // any further rows are ignored.
            if (Rowsinfo.Rows.Count > 0)
            {	            	
		        GM_Balanceinfo.B_ID = DataConverter.CLng(Rowsinfo.Rows[0]["B_ID"].ToString());
		
		        GM_Balanceinfo.userID = DataConverter.CLng(Rowsinfo.Rows[0]["userID"].ToString());
		
		        GM_Balanceinfo.userName = Rowsinfo.Rows[0]["userName"].ToString();
		
		        GM_Balanceinfo.BalMoney = DataConverter.CDouble(Rowsinfo.Rows[0]["BalMoney"].ToString());
		
		        GM_Balanceinfo.BalTime = DataConverter.CDate(Rowsinfo.Rows[0]["BalTime"].ToString());
		
		        GM_Balanceinfo.BalRemark = Rowsinfo.Rows[0]["BalRemark"].ToString();
		
		        GM_Balanceinfo.BalCount = DataConverter.CLng(Rowsinfo.Rows[0]["BalCount"].ToString());




            }
            return GM_Balanceinfo;
        }
        #endregion

    }
}

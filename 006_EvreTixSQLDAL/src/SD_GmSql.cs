/*
 * Manages GmSql records (Eid, ExecuteGid, ExecuteSql and IsExecute) entirely through stored
 * procedures named PR_GmSql_*, called via SqlHelper rather than PlugHelper. The three write
 * procedures share GetParameters, which binds all four model fields. The insert also passes an
 * output @Eid and converts whatever SqlHelper.Getprretrun returns into an int. Filtered delete and
 * select send caller-written condition, column and ordering strings as sized NVarChar parameters.
 * The single-row lookup maps the first reader row through GetInfoFromReader, which closes the
 * reader.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	public class SD_GmSql:ID_GmSql
	{
		public SD_GmSql()
		{}
        #region GetInsert 获得insert的SQL
        /// <summary>
        /// 获得Insert的SQL
        /// </summary>
        /// <param name="gmSql">SDgmSql实体类</param>
		public int GetInsert(EvreTix.Model.M_GmSql gmSql)
		{
			string sqlStr ="PR_GmSql_GetInsert";
			SqlParameter[] sp = GetParameters(gmSql);
			// A separate output parameter named @Eid is handed to Getprretrun alongside sp, and
			// the object it returns goes through SqlHelper.ObjectToInt32 to become the method's
			// int result.
			SqlParameter opst = new SqlParameter("@Eid",SqlDbType.Int);
			opst.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, sp, opst));			
		}
        #endregion

        #region GetUpdate 获得Update的SQL
        /// <summary>
        /// GetUpdate 获得Update的SQL
        /// </summary>
		public bool GetUpdate(EvreTix.Model.M_GmSql gmSql)
		{
			string sqlstr ="PR_GmSql_GetUpdate";
			// Sends all four fields, Eid included, so the procedure receives the key from the
			// model rather than from a separate argument.
			SqlParameter[] sp = GetParameters(gmSql);
			return SqlHelper.ExecuteProc(sqlstr, sp);
		}
        #endregion

        #region InsertUpdate 生成Insert/Update代码
        /// <summary>
        /// 生成Insert/Update代码
        /// </summary>
		public bool InsertUpdate(EvreTix.Model.M_GmSql gmSql)
		{
			string sqlstr="PR_GmSql_InsertUpdate";
			SqlParameter[] sp = GetParameters(gmSql);
			return SqlHelper.ExecuteProc(sqlstr, sp);
		}
        #endregion

        #region GetDelete 删除指定ID
        /// <summary>
        /// 删除指定ID
        /// </summary>
		public bool GetDelete(int GmSqlID)
		{
			string sqlstr="PR_GmSql_GetDelete";
			// GmSqlID is bound as a 4-byte int @Eid, the procedure's only argument.
			SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@Eid", SqlDbType.Int, 4)};
			parameters[0].Value = GmSqlID;
			return SqlHelper.ExecuteProc(sqlstr, parameters);
		}
        #endregion

        #region Delete_Where 删除指定条件
        /// <summary>
        /// 删除指定条件
        /// </summary>
		public bool Delete_Where(string strSQL)
		{
			string sqlStr="PR_GmSql_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
            };
			// The condition is bound, not appended here. Because the parameter size is 500,
			// ADO.NET truncates longer text before it reaches the procedure.
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(sqlStr, parameters);
		}
        #endregion

        #region GetSelect 根据ID返回对应的表
        /// <summary>
        /// 根据ID返回对应的表
        /// </summary>
		public EvreTix.Model.M_GmSql GetSelect(int GmSqlID)
		{
			SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@Eid", SqlDbType.Int, 4)};
			parameters[0].Value = GmSqlID;
			// Runs as a stored procedure; only the first returned row is mapped, and no row yields
			// a fresh M_GmSql instead of null.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_GmSql_GetSelect", parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
                    return new EvreTix.Model.M_GmSql();
				}
			}
		}
        #endregion

        #region Select_Where 返回指定条件的数据
        /// <summary>
        /// 返回指定条件的数据
        /// </summary>
        /// <param name="strSQL">SQL条件</param>
        /// <param name="strSelect">要返回的字段</param>
        /// <param name="Orderby">排序字段</param>
		public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
		{
			string sqlstr ="PR_GmSql_Select_Where";
			SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
                new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
			};
			// Each string is cut to its declared size: 500 characters for the where text, 500 for
			// the select list and 250 for the order-by text. For example, a 300-character Orderby
			// reaches the procedure as its first 250 characters.
			parameters[0].Value = strSQL;
			parameters[1].Value = strSelect;
			parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlstr, parameters);
		}
        #endregion

        #region Select_All
		public DataTable Select_All()
		{
			string sqlStr ="PR_GmSql_Select_All";
			// The procedure takes no arguments, so null is passed for the parameter list.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr ,null);
		}
        #endregion
             #region GetParameters
	 	private static SqlParameter[] GetParameters(EvreTix.Model.M_GmSql GmSqlinfo)
		{
			// ExecuteSql is declared with size 50, so text stored through the write methods is
			// truncated to 50 characters on the way in.
			SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@Eid", SqlDbType.Int,4),
                new SqlParameter("@ExecuteGid", SqlDbType.Int,4),
                new SqlParameter("@ExecuteSql",SqlDbType.NVarChar,50),
                new SqlParameter("@IsExecute",SqlDbType.Int,4)	
			};
            parameters[0].Value = GmSqlinfo.Eid;
            parameters[1].Value = GmSqlinfo.ExecuteGid;
            parameters[2].Value = GmSqlinfo.ExecuteSql;
            parameters[3].Value = GmSqlinfo.IsExecute;
			return parameters;
		}
        #endregion

        #region GetInfoFromReader
	 	private static EvreTix.Model.M_GmSql GetInfoFromReader(SqlDataReader rdr)
		{
            EvreTix.Model.M_GmSql infoToPopulate = new EvreTix.Model.M_GmSql();
            // Each column is turned into a string before DataConverter.CLng, so CLng receives text
            // here rather than the raw column value used in the other classes.
            infoToPopulate.Eid = EvreTix.Common.DataConverter.CLng(rdr["Eid"].ToString());
            infoToPopulate.ExecuteGid = EvreTix.Common.DataConverter.CLng(rdr["ExecuteGid"].ToString());
            infoToPopulate.ExecuteSql = rdr["ExecuteSql"].ToString();
            infoToPopulate.IsExecute = EvreTix.Common.DataConverter.CLng(rdr["IsExecute"].ToString());
			rdr.Close();
			rdr.Dispose();
			return infoToPopulate;
		}
        #endregion

        #region GetInfoFromDataTable
        private static EvreTix.Model.M_GmSql GetInfoFromDataTable(DataTable Rowsinfo)
		{
            EvreTix.Model.M_GmSql infoToPopulate = new EvreTix.Model.M_GmSql();
			if(Rowsinfo.Rows.Count>0)
			{
                infoToPopulate.Eid = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Eid"].ToString());
                infoToPopulate.ExecuteGid = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ExecuteGid"].ToString());
                infoToPopulate.ExecuteSql = Rowsinfo.Rows[0]["ExecuteSql"].ToString();
                infoToPopulate.IsExecute = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["IsExecute"].ToString());
			}
			return infoToPopulate;
		}
        #endregion
    }
}

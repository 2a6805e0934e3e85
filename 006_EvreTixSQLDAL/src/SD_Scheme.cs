/*
 * Maps price-scheme records between M_Scheme objects and SQL Server stored procedures, all run
 * through SqlHelper. Insert, update and insert-or-update share one parameter builder,
 * GetParameters, so all three send the same seven named values. Delete and lookup by key send a
 * single @ID. Single-record reads hand an open SqlDataReader to GetInfoFromReader, which copies
 * the first row into a new M_Scheme and closes the reader. Table reads return SqlHelper's
 * DataTable unchanged. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 价格方案
    /// </summary>
    public class SD_Scheme : EvreTix.IDAL.ID_Scheme
    {
        public SD_Scheme() { }
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="scheme">M_Scheme</param>
        public bool GetInsert(M_Scheme scheme)
        {
            // The procedure receives all seven fields from GetParameters, including @ID, even when
            // adding a record.
            string Procedurename = "PR_Scheme_GetInsert";
            SqlParameter[] parameters = GetParameters(scheme);
            return SqlHelper.ExecuteProc(Procedurename, parameters);
       }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="scheme">M_Scheme</param>
        public bool GetUpdate(M_Scheme scheme)
        {
            string Procedurename = "PR_Scheme_GetUpdate";
            SqlParameter[] parameters = GetParameters(scheme);
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }
        /// <summary>
        /// 添加或修改成功(inserted有数据修改)
        /// </summary>
        /// <param name="scheme">M_Scheme</param>
        public bool InsertUpdate(M_Scheme scheme)
        {
            string Procedurename = "PR_Scheme_InsertUpdate";
            SqlParameter[] parameters = GetParameters(scheme);
            // Differs from GetInsert and GetUpdate only in the procedure name, so
            // PR_Scheme_InsertUpdate decides whether a row is added or changed.
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }
        /// <summary>
        ///删除表方案表记录
        /// </summary>
        /// <param name="SchemeID"></param>
       public bool GetDelete(int SchemeID)
        {
            string Procedurename = "PR_Scheme_GetDelete";
            // Size 4 is the byte width of a SQL int, and the key travels under the same @ID name
            // that GetParameters uses.
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@ID",SqlDbType.Int,4)};
            parameters[0].Value = SchemeID;
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }
        /// <summary>
        /// 删除不需要的行
        /// </summary>
        /// <param name="strSQL">Where的条件 如: (ID>0 or username='111') and ID>10</param>
        public bool Delete_Where(string strSQL)
        {
            string Procedurename = "PR_Scheme_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
            };
            // The caller's text is sent as the @WhereCondition value. How PR_Scheme_Delete_Where
            // applies it, and how many rows it removes, is decided inside that procedure.
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(Procedurename, parameters);

        }
        /// <summary>
        /// 获得表方案表中编号为SchemeID的记录
        /// </summary>
        /// <param name="SchemeID"></param>
       public M_Scheme GetSelect(int SchemeID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@ID",SqlDbType.Int,4)};
            parameters[0].Value = SchemeID;
            // Only the first row is used, because GetInfoFromReader closes the reader itself
            // before the using block disposes it.
            using (SqlDataReader rdr =SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Scheme_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, the method returns a fresh M_Scheme rather than null,
                    // so callers must spot an empty result by its field values.
                    return new M_Scheme();
                }
            }
        }
        
        /// <summary>
        /// 获得符合条件的记录
        /// </summary>
        /// <param name="strSQL">Where的条件 如: (ID>0 or  username='111') and ID>10</param>
        /// <param name="strSelect">查询字段</param>
        /// <param name="Orderby">排序表达式</param>
        /// <returns></returns>
       public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string Procedurename = "PR_Scheme_Select_Where";
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250) };
            // The inputs map by position with size limits 500, 500 and 250: strSQL goes to
            // @WhereCondition, strSelect to @SelectCondition and Orderby to @OrderByExpression.
            parameters[0].Value = strSQL; parameters[1].Value = strSelect; parameters[2].Value =Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, parameters);
        }
        /// <summary>
        /// 取得表方案表全部记录
        /// </summary>
       public DataTable Select_All()
        {
            string Procedurename = "PR_Scheme_Select_All";
            // Passes null instead of a parameter array because this procedure takes no inputs.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, null);
        }
        
        private static SqlParameter[] GetParameters(M_Scheme Schemeinfo)
        {
            SqlParameter[] parameters =
                {
                new SqlParameter("@ID",SqlDbType.Int,4),new SqlParameter("@SName",SqlDbType.NVarChar,255), 
                new SqlParameter("@SStartTime",SqlDbType.DateTime,8),new SqlParameter("@SEndTime",SqlDbType.DateTime,8), 
                new SqlParameter("@SList",SqlDbType.NVarChar,50),new SqlParameter("@SAddTime",SqlDbType.DateTime,8), 
                new SqlParameter("@SType",SqlDbType.Int,4)
                };
            parameters[0].Value = Schemeinfo.ID; parameters[1].Value = Schemeinfo.SName;parameters[2].Value = Schemeinfo.SStartTime; 
            parameters[3].Value = Schemeinfo.SEndTime; parameters[4].Value = Schemeinfo.SList; parameters[5].Value =Schemeinfo.SAddTime;
            parameters[6].Value = Schemeinfo.SType; return parameters;
        }
        private static M_Scheme GetInfoFromReader(SqlDataReader rdr)
        {
            M_Scheme Schemeinfo = new M_Scheme();
            // Each column is read as text through ToString and then converted by DataConverter, so
            // the column's SQL type matters only through its string form.
            Schemeinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Schemeinfo.SName = rdr["SName"].ToString();
            Schemeinfo.SStartTime =DataConverter.CDate(rdr["SStartTime"].ToString());
            Schemeinfo.SEndTime = DataConverter.CDate(rdr["SEndTime"].ToString());
            Schemeinfo.SList = rdr["SList"].ToString();
            Schemeinfo.SAddTime = DataConverter.CDate(rdr["SAddTime"].ToString());
            Schemeinfo.SType = DataConverter.CLng(rdr["SType"].ToString());

            // Closing here also ends the caller's reader, so nothing after this call may read from
            // it.
            rdr.Close(); rdr.Dispose(); return Schemeinfo;
        }
        private static M_Scheme GetInfoFromDataTable(DataTable Rowsinfo) 
        {
            M_Scheme Schemeinfo = new M_Scheme();
            // Only row 0 is mapped. An empty table returns an M_Scheme with default values, and
            // any extra rows are ignored.
            if (Rowsinfo.Rows.Count > 0)
            {
                Schemeinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Schemeinfo.SName = Rowsinfo.Rows[0]["SName"].ToString();
                Schemeinfo.SStartTime =DataConverter.CDate(Rowsinfo.Rows[0]["SStartTime"].ToString());
                Schemeinfo.SEndTime = DataConverter.CDate(Rowsinfo.Rows[0]["SEndTime"].ToString());
                Schemeinfo.SList = Rowsinfo.Rows[0]["SList"].ToString();
                Schemeinfo.SAddTime =DataConverter.CDate(Rowsinfo.Rows[0]["SAddTime"].ToString());
                Schemeinfo.SType = DataConverter.CLng(Rowsinfo.Rows[0]["SType"].ToString());
            }
              return Schemeinfo;
        }

    }
}

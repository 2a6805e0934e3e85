/*
 * Gives data access for M_Program records in ZL_Program, plus a lookup of ZL_CommonModel rows by
 * GeneralID. Whole-record writes go through PR_Program procedures, with GetParameters supplying
 * twelve named parameters. Several lookups use inline SQL with bound parameters instead: by SID
 * and type, by F_ID, by type, and the highest orderid for a SID. A program's SID column can hold a
 * comma-separated list. ProgramS and GetPageListContent both find a given SID in that list with
 * the same four patterns: exact, first, middle and last. GetPageListContent passes its match to
 * the paging procedure as text, and ProgramS binds it as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Program : EvreTix.IDAL.ID_Program
    {

        /// <summary>
        /// The class has no fields, so every call is independent of earlier ones.
        /// </summary>
        public SD_Program()
        { }

        #region  得到(Insert/Update/Delete/Select_Where/Select_All)语句

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_Program program)
        {
            string sqlStr = "PR_Program_GetInsert";
            SqlParameter[] parm = GetParameters(program);
            // @F_ID is added as an output parameter next to the input array, which also carries
            // the model's own F_ID.
            SqlParameter param = new SqlParameter("@F_ID", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            // Getprretrun's result is converted by ObjectToInt32 to produce the returned int.
            int retval = SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, parm, param));
            return retval;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(M_Program program)
        {
            string sqlStr = "PR_Program_GetUpdate";
            // The full twelve-field set is sent, so the row to change is identified by
            // program.F_ID.
            SqlParameter[] parm = GetParameters(program);
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool InsertUpdate(M_Program program)
        {
            string sqlStr = "PR_Program_InsertUpdate";
            // Shares GetUpdate's parameter set; only the procedure differs.
            SqlParameter[] parm = GetParameters(program);
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool GetDelete(int ProgramID)
        {
            // Unlike the picture and product deletes, removing a program goes through a stored
            // procedure, so any cleanup it does is decided on the database side.
            string sqlStr = "PR_Program_GetDelete";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@F_ID", SqlDbType.Int,4),

					};
            parm[0].Value = ProgramID;

            return SqlHelper.ExecuteProc(sqlStr, parm);
        }
        public int maxorder(int SID)
        {
            // Returns the largest orderid among programs with exactly this SID. The match is on
            // the whole column value, not on membership in a comma-separated list.
            string sqlStr = "select max(orderid) from ZL_Program where SID=@SID";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@SID", SqlDbType.Int,4),

					};
            parm[0].Value = SID;
            // ExecuteScalar's result is converted to an integer by DataConverter.CLng. If no rows
            // match, the query yields NULL, and the result is whatever CLng makes of it.
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, parm));
        }
        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        /// <param name="strSQL">where 条件语句</param>
        public bool Delete_Where(string strSQL)
        {
            string sqlStr = "PR_Program_Delete_Where";
            // The where text is passed whole as one NVarChar(500) argument to the procedure.
            SqlParameter[] parm = new SqlParameter[] {
               new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
            };
            parm[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 获取一条数据信息
        /// </summary>
        /// <param name="ProgramID">ID</param>
        public M_Program GetSelect(int ProgramID)
        {
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@F_ID", SqlDbType.Int,4),

					};
            parm[0].Value = ProgramID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Program_GetSelect", parm))
            {
                // Without a matching row, a new M_Program with no fields set is returned instead
                // of null.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes the reader after mapping, so this return has to
                    // come straight after it.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Program();
                }
            }
        }
        /// <summary>
        /// 搜索得到的数据集
        /// </summary>
        /// <param name="strSQL">where 条件语句</param>
        /// <param name="strSelect">select 语句，查询字段</param>
        /// <param name="Orderby">排序字段及类型</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sqlStr = "PR_Program_Select_Where";
            // Three text fragments go to the procedure: filter, column list and order, limited to
            // 500, 500 and 250 characters.
            SqlParameter[] parm = new SqlParameter[] {
               new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
               new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
               new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
           };
            parm[0].Value = strSQL;
            parm[1].Value = strSelect;
            parm[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr, parm);
        }

        public DataTable SelectAllType(int type)
        {
            // Returns all columns of every program whose type equals the bound @type value.
            string sqlStr = "select * from ZL_Program where type=@type";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@type", SqlDbType.Int,4),

					};
            parm[0].Value = type;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parm);
        }
        /// <summary>
        /// 搜索得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
            // No parameters; the procedure's full listing is returned as a DataTable.
            string sqlStr = "PR_Program_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr, null);
        }


        public DataTable SelectArice(string ids)
        {
            // Rebuilds the id list from parsed integers only: " 3, x,007" becomes "3,7", because
            // entries that fail int.TryParse are dropped and the rest are printed back from their
            // int values.
            List<string> idList = new List<string>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string id in ids.Split(','))
                {
                    int value;
                    if (int.TryParse(id.Trim(), out value))
                    {
                        idList.Add(value.ToString());
                    }
                }
            }
            // Only these rebuilt digits are joined into the IN list, since the list is not sent as
            // a parameter.
            string safeIds = string.Join(",", idList);
            string sqlStr = "select * from ZL_CommonModel where GeneralID in (" + safeIds + ")";
            // With no valid ids the query would read "in ()", so an empty DataTable is returned
            // without calling the database.
            if (string.IsNullOrEmpty(safeIds))
            {
                return new DataTable();
            }
            else
            {
                return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
            }
        }

        public DataTable Program(int SID, int type)
        {
            string sqlStr = "";

            // A type of 0 means no type filter; any other value also restricts by type. Results
            // are newest F_ID first.
            if (type == 0)
            {
                sqlStr = "select * from ZL_Program WHERE SID=@SID order by f_id desc";
            }
            else
            {
                sqlStr = "select * from ZL_Program WHERE SID=@SID and type=@type order by f_id desc";
            }
            // @type is bound in both cases, even though the type-0 query doesn't reference it.
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@SID", SqlDbType.Int,4),
						new SqlParameter("@type", SqlDbType.Int,4),

					};
            parm[0].Value = SID;
            parm[1].Value = type;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parm);
        }
      
        public DataTable ProgramS(string SID)
        {
            string sqlStr = "";
            // Finds SID as one item of a comma-separated list. For SID "5" it matches "5", "5,7",
            // "3,5,7" and "3,5" but not "15" or "3,51", because each pattern needs the comma
            // boundaries or an exact match.
            sqlStr = "select * from ZL_Program WHERE SID=@SID or sid like @SID+',%' or sid like '%,'+@SID+',%' or sid like '%,'+@SID order by f_id desc";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@SID", SqlDbType.NVarChar,4000),

					};
            // A null SID is sent as an empty string, so only rows whose SID is empty or has an
            // empty item at a list boundary can match.
            parm[0].Value = SID ?? "";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parm);
        }
        public DataTable ProgramID(int F_ID)
        {
            string sqlStr = "";
            // F_ID is unique per record in the single-record calls, so this returns one row or
            // none as a table; the ORDER BY has no effect on a single row.
            sqlStr = "select * from ZL_Program WHERE F_ID=@F_ID order by f_id desc";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@F_ID", SqlDbType.Int,4),

					};
            parm[0].Value = F_ID;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parm);
        }

        #endregion

        #region 存储过程操作分页
        /// <summary>
        /// 存储过程分页
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldname">显示字段</param>
        /// <param name="pagesize">页长</param>
        /// <param name="currentpage">当前页数</param>
        /// <param name="orderid">按谁排序</param>
        /// <param name="sort">排序方式</param>
        /// <param name="sid">SID</param>
        /// <returns></returns>

        public DataSet GetPageListContent(string tablename, string fieldname, int pagesize, int currentpage, string orderid, int sort, string sid)
        {
            //存储过程名
            string sqlStr = "PR_pagelistProgram";

            //存储过程参数
            SqlParameter[] param = new SqlParameter[] {        
			        new SqlParameter("@tablename", SqlDbType.NVarChar, 50),	
			        new SqlParameter("@fieldname", SqlDbType.NVarChar, 50),
			        new SqlParameter("@pagesize", SqlDbType.Int, 4),
			        new SqlParameter("@currentpage", SqlDbType.Int, 4),
			        new SqlParameter("@orderid", SqlDbType.NVarChar,50),
			        new SqlParameter("@sort", SqlDbType.Int, 4),
			        new SqlParameter("@sid", SqlDbType.NVarChar, 200),
            };
            // Table name, field list and order column are sent as plain strings for the paging
            // procedure to use.
            param[0].Value = tablename;
            param[1].Value = fieldname;
            param[2].Value = pagesize;
            param[3].Value = currentpage;
            param[4].Value = orderid;
            param[5].Value = sort;
            // Doubles any single quote, so an SID such as a'b is written as a''b inside the quoted
            // literals below.
            string safeSid = (sid ?? "").Replace("'", "''");
            // Builds the same four-way list match as ProgramS as text. For sid "5" it yields:
            // SID='5' or sid like '5,%' or sid like '%,5,%' or sid like '%,5'.
            param[6].Value = "SID='" + safeSid + "' or sid like '" + safeSid + ",%' or sid like '%," + safeSid + ",%' or sid like '%," + safeSid + "'";
            SqlParameter[] parameters = {
					new SqlParameter("@rowcount", SqlDbType.Int, 4),
					new SqlParameter("@PageCount", SqlDbType.Int, 4)
					};
            // @rowcount and @PageCount are output-only, so the procedure can report the total row
            // and page counts alongside the DataSet.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Direction = ParameterDirection.Output;

            // Both arrays go to GetpPgeListretrun: the inputs first, then the two outputs.
            return SqlHelper.GetpPgeListretrun(sqlStr, param, parameters);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 创建一个SqlParameter[]集合
        /// </summary>
        private static SqlParameter[] GetParameters(M_Program Programinfo)
        {
            // The twelve parameters are tied by index to the assignments below, while the
            // procedures match them by name, so a new field needs a slot in both places.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@F_ID", SqlDbType.Int,4),
						new SqlParameter("@Fname", SqlDbType.NVarChar,50),
						new SqlParameter("@ArticleS", SqlDbType.NVarChar,4000),
						new SqlParameter("@SID", SqlDbType.NVarChar,4000),
						new SqlParameter("@IsOpen", SqlDbType.Int,4),
						new SqlParameter("@addTime", SqlDbType.DateTime),
						new SqlParameter("@endTime", SqlDbType.DateTime),
						new SqlParameter("@Type", SqlDbType.Int,4),
						new SqlParameter("@orderid", SqlDbType.Int,4),
						new SqlParameter("@isGO", SqlDbType.Int,4),
						new SqlParameter("@sendType", SqlDbType.Int,4),
                        new SqlParameter("@SiteNode",SqlDbType.NVarChar,2000)
					};
            // Each model field is copied into the parameter at the same index as in the array
            // above.
            parameters[0].Value = Programinfo.F_ID;
            parameters[1].Value = Programinfo.Fname;
            parameters[2].Value = Programinfo.ArticleS;
            parameters[3].Value = Programinfo.SID;
            parameters[4].Value = Programinfo.IsOpen;
            parameters[5].Value = Programinfo.addTime;
            parameters[6].Value = Programinfo.endTime;
            parameters[7].Value = Programinfo.Type;
            parameters[8].Value = Programinfo.orderid;
            parameters[9].Value = Programinfo.isGO;
            parameters[10].Value = Programinfo.sendType;
            parameters[11].Value = Programinfo.SiteNode;
            return parameters;
        }

        /// <summary>
        /// 实例化并填充一个M_Program
        /// </summary>
        private static M_Program GetInfoFromReader(SqlDataReader rdr)
        {
            M_Program Rowsinfo = new M_Program();

            // Columns are read by name and turned into strings, so a NULL becomes an empty string
            // before CLng or CDate parses it.
            Rowsinfo.F_ID = DataConverter.CLng(rdr["F_ID"].ToString());

            Rowsinfo.Fname = rdr["Fname"].ToString();

            Rowsinfo.ArticleS = rdr["ArticleS"].ToString();

            Rowsinfo.SID = rdr["SID"].ToString();

            Rowsinfo.IsOpen = DataConverter.CLng(rdr["IsOpen"].ToString());

            Rowsinfo.addTime = DataConverter.CDate(rdr["addTime"].ToString());

            Rowsinfo.endTime = DataConverter.CDate(rdr["endTime"].ToString());

            Rowsinfo.Type = DataConverter.CLng(rdr["Type"].ToString());

            Rowsinfo.orderid = DataConverter.CLng(rdr["orderid"].ToString());

            Rowsinfo.isGO = DataConverter.CLng(rdr["isGO"].ToString());

            Rowsinfo.sendType = DataConverter.CLng(rdr["sendType"].ToString());
            // SiteNode is kept as text, matching the NVarChar(2000) it is written with in
            // GetParameters.
            Rowsinfo.SiteNode = rdr["SiteNode"].ToString();
            // The reader is closed and disposed here, which ends it for GetSelect too.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }
        /// <summary>
        /// 实例化并填充一个M_Program
        /// </summary>
        private static M_Program GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Program info = new  M_Program();
            // Only the first row is mapped; for a table with zero rows the returned model keeps
            // its defaults.
            if (Rowsinfo.Rows.Count > 0)
            {

                info.F_ID = DataConverter.CLng(Rowsinfo.Rows[0]["F_ID"].ToString());

                info.Fname = Rowsinfo.Rows[0]["Fname"].ToString();

                info.ArticleS = Rowsinfo.Rows[0]["ArticleS"].ToString();

                info.SID = Rowsinfo.Rows[0]["SID"].ToString();

                info.IsOpen = DataConverter.CLng(Rowsinfo.Rows[0]["IsOpen"].ToString());

                info.addTime = DataConverter.CDate(Rowsinfo.Rows[0]["addTime"].ToString());

                info.endTime = DataConverter.CDate(Rowsinfo.Rows[0]["endTime"].ToString());

                info.Type = DataConverter.CLng(Rowsinfo.Rows[0]["Type"].ToString());

                info.orderid = DataConverter.CLng(Rowsinfo.Rows[0]["orderid"].ToString());

                info.isGO = DataConverter.CLng(Rowsinfo.Rows[0]["isGO"].ToString());

                info.sendType = DataConverter.CLng(Rowsinfo.Rows[0]["sendType"].ToString());
                info.SiteNode = Rowsinfo.Rows[0]["SiteNode"].ToString();
            }
            return info;
        }
        #endregion
    }
}

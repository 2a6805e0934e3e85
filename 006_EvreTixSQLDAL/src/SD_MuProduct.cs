/*
 * Maps M_MuProduct records to the ZL_MuProduct table. Inserts, updates, filtered deletes and reads
 * go through PR_MuProduct stored procedures, and deleting one row by id uses an inline
 * parameterized DELETE. Every write that sends a whole record uses the seven parameters built by
 * GetParameters, and their names have to match the procedures' arguments. A single-row read is
 * mapped into a model by GetInfoFromReader, which also closes the reader. Listings come back as
 * DataTables without further mapping.
 */
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_MuProduct
    /// </summary>
    public class SD_MuProduct : EvreTix.IDAL.ID_MuProduct
    {

        /// <summary>
        /// Holds no state, and each call builds and sends its own parameters.
        /// </summary>
        public SD_MuProduct()
        { }

        #region  得到(Insert/Update/Delete/Select_Where/Select_All)语句

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_MuProduct muProduct)
        {
            string sqlStr = "PR_MuProduct_GetInsert";
            SqlParameter[] parm = GetParameters(muProduct);
            // The key comes back through a separate @p_ID output parameter, while GetParameters
            // also sends the model's p_ID as an input.
            SqlParameter param = new SqlParameter("@p_ID", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            // The value Getprretrun yields for this call is converted to int with ObjectToInt32
            // and returned as it is.
            int retval = SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, parm, param));
            return retval;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(M_MuProduct muProduct)
        {
            string sqlStr = "PR_MuProduct_GetUpdate";
            SqlParameter[] parm = GetParameters(muProduct);
            // The record is located by the p_ID carried inside muProduct, since the full
            // seven-field set goes to the procedure.
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool InsertUpdate(M_MuProduct muProduct)
        {
            // Same parameters as GetUpdate, so whether a row is inserted or updated is left to
            // PR_MuProduct_InsertUpdate.
            string sqlStr = "PR_MuProduct_InsertUpdate";
            SqlParameter[] parm = GetParameters(muProduct);
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool GetDelete(int MuProductID)
        {
            // Inline SQL with the id bound as a typed Int parameter, removing at most the row
            // whose p_ID matches.
            string sqlStr = "DELETE FROM ZL_MuProduct WHERE p_ID=@p_ID";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@p_ID", SqlDbType.Int,4),

					};
            parm[0].Value = MuProductID;
            return SqlHelper.ExecuteSql(sqlStr, parm);
        }

        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        /// <param name="strSQL">where 条件语句</param>
        public bool Delete_Where(string strSQL)
        {
            string sqlStr = "PR_MuProduct_Delete_Where";
            // The whole filter goes in as one NVarChar(500) argument, so conditions longer than
            // that don't fit the declared size.
            SqlParameter[] parm = new SqlParameter[] {
               new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
            };
            parm[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 获取一条数据信息
        /// </summary>
        /// <param name="MuProductID">ID</param>
        public M_MuProduct GetSelect(int MuProductID)
        {
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@p_ID", SqlDbType.Int,4),

					};
            parm[0].Value = MuProductID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MuProduct_GetSelect", parm))
            {
                // Only the first row is read; if nothing matches, a blank M_MuProduct is returned
                // instead of null.
                if (rdr.Read())
                {
                    // The reader is closed inside GetInfoFromReader after mapping, so nothing
                    // reads rdr after this call.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_MuProduct();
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
            string sqlStr = "PR_MuProduct_Select_Where";
            // The filter, select list and ordering are passed as plain text for the procedure to
            // use; the declared sizes are 500, 500 and 250 characters.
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

        /// <summary>
        /// 搜索得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr = "PR_MuProduct_Select_All";
            // No arguments are sent; the procedure returns its full listing as a DataTable.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr, null);
        }

        #endregion
        #region 私有方法
        /// <summary>
        /// 创建一个SqlParameter[]集合
        /// </summary>
        private static SqlParameter[] GetParameters(M_MuProduct MuProductinfo)
        {
            // The indexes 0 to 6 used below depend on this order, so a new field has to be added
            // to this array and to the assignments at the same position.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@p_ID", SqlDbType.Int,4),
						new SqlParameter("@p_Name", SqlDbType.NVarChar,50),
						new SqlParameter("@p_Type", SqlDbType.Int,4),
						new SqlParameter("@p_DoublePage", SqlDbType.Int,4),
						new SqlParameter("@p_IspageTemplate", SqlDbType.Int,4),
						new SqlParameter("@p_num", SqlDbType.Int,4),
						new SqlParameter("@p_info", SqlDbType.NText)
					};
            parameters[0].Value = MuProductinfo.p_ID;
            parameters[1].Value = MuProductinfo.p_Name;
            parameters[2].Value = MuProductinfo.p_Type;
            parameters[3].Value = MuProductinfo.p_DoublePage;
            parameters[4].Value = MuProductinfo.p_IspageTemplate;
            parameters[5].Value = MuProductinfo.p_num;
            parameters[6].Value = MuProductinfo.p_info;
            return parameters;
        }

        /// <summary>
        /// 实例化并填充一个M_MuProduct
        /// </summary>
        private static M_MuProduct GetInfoFromReader(SqlDataReader rdr)
        {
            M_MuProduct Rowsinfo = new M_MuProduct();

            // Values are read by column name and turned into strings, so a DBNull becomes an empty
            // string before CLng parses the numeric columns.
            Rowsinfo.p_ID = DataConverter.CLng(rdr["p_ID"].ToString());
            Rowsinfo.p_Name = rdr["p_Name"].ToString();
            Rowsinfo.p_Type = DataConverter.CLng(rdr["p_Type"].ToString());
            Rowsinfo.p_DoublePage = DataConverter.CLng(rdr["p_DoublePage"].ToString());
            Rowsinfo.p_IspageTemplate = DataConverter.CLng(rdr["p_IspageTemplate"].ToString());
            Rowsinfo.p_num = DataConverter.CLng(rdr["p_num"].ToString());
            // p_info keeps its text as read, with no conversion.
            Rowsinfo.p_info = rdr["p_info"].ToString();
            // The reader is closed and disposed here, so the caller cannot use it again after the
            // mapping.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }
        /// <summary>
        /// 实例化并填充一个M_MuProduct
        /// </summary>
        private static M_MuProduct GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MuProduct info = new  M_MuProduct();
            // Reads only the first row of the table; with zero rows the model keeps its default
            // field values.
            if (Rowsinfo.Rows.Count > 0)
            {
                info.p_ID = DataConverter.CLng(Rowsinfo.Rows[0]["p_ID"].ToString());
                info.p_Name = Rowsinfo.Rows[0]["p_Name"].ToString();
                info.p_Type = DataConverter.CLng(Rowsinfo.Rows[0]["p_Type"].ToString());
                info.p_DoublePage = DataConverter.CLng(Rowsinfo.Rows[0]["p_DoublePage"].ToString());
                info.p_IspageTemplate = DataConverter.CLng(Rowsinfo.Rows[0]["p_IspageTemplate"].ToString());
                info.p_num = DataConverter.CLng(Rowsinfo.Rows[0]["p_num"].ToString());
                info.p_info = Rowsinfo.Rows[0]["p_info"].ToString();
            }
            return info;
        }
        #endregion
    }
}

/*
 * Reads and writes ZL_MuPa rows as M_MuPa objects through SqlHelper, mostly by calling stored
 * procedures. Insert, update and insert-or-update all bind their values through GetParameters, so
 * each of those procedures receives the same seven named parameters. Single-row reads go through a
 * data reader mapped by GetInfoFromReader, which closes the reader itself. Filtered and full lists
 * come back as DataTables. A lookup that finds no row returns a new default M_MuPa rather than
 * null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_MuPa : ID_MuPa
    {
        #region 构造
        public SD_MuPa()
        { }
        #endregion

        #region 基本方法
        /// <summary>
        /// 新增记录
        /// </summary>
        public int GetInsert(EvreTix.Model.M_MuPa muPa)
        {
            string proc = "PR_MuPa_GetInsert";

            SqlParameter[] prams = GetParameters(muPa);
            // Besides the seven model parameters, a separate @P_ID output parameter is handed to
            // SqlHelper.Getprretrun, and whatever that call returns is converted to int as the
            // method's result.
            SqlParameter ParaID = new SqlParameter("@P_ID", SqlDbType.Int);
            ParaID.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proc, prams, ParaID));
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_MuPa muPa)
        {
            string proc = "PR_MuPa_GetUpdate";

            SqlParameter[] prams = GetParameters(muPa);
            // Same parameter set as the insert path, so the update procedure must accept all seven
            // names, including @P_ID, which identifies the row.
            return SqlHelper.ExecuteProc(proc, prams);
        }
        /// <summary>
        /// 新增或更新记录
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_MuPa muPa)
        {
            string proc = "PR_MuPa_InsertUpdate";

            SqlParameter[] prams = GetParameters(muPa);
            return SqlHelper.ExecuteProc(proc, prams);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public bool GetDelete(int MuPaID)
        {
            // Unlike the other writes, this runs inline SQL against ZL_MuPa, with the id passed as
            // an Int parameter.
            string sql = "DELETE FROM [ZL_MuPa] WHERE P_ID=@P_ID";

            SqlParameter[] prams = {
					new SqlParameter("@P_ID", SqlDbType.Int,4)
					};
            prams[0].Value = MuPaID;

            return SqlHelper.ExecuteSql(sql, prams);
        }

        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string proc = "PR_MuPa_Delete_Where";

            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500)
            };
            // The caller's condition text goes to the procedure as-is in a parameter declared
            // NVarChar(500); building a valid condition is the caller's job.
            prams[0].Value = strSQL;

            return SqlHelper.ExecuteProc(proc, prams);
        }
        /// <summary>
        /// 查询记录
        /// </summary>
        public EvreTix.Model.M_MuPa GetSelect(int MuPaID)
        {
            SqlParameter[] prams =
            {
                new SqlParameter("@P_ID", SqlDbType.Int,4)
            };
            prams[0].Value = MuPaID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MuPa_GetSelect", prams))
            {
                // Only the first returned row is used, and GetInfoFromReader closes the reader, so
                // any further rows are ignored.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // With no matching row the caller gets an empty model rather than null, so check a
                // key field such as P_ID to tell "not found" apart from a real record.
                return new EvreTix.Model.M_MuPa();
            }
        }

        /// <summary>
        /// 返回一个DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string proc = "PR_MuPa_Select_Where";
            // The where, select and order-by texts are passed through unchanged, declared with
            // lengths 500, 500 and 250.
            SqlParameter[] prams =
            {
                new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
                new  SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)
            };
            prams[0].Value = strSQL;
            prams[1].Value = strSelect;
            prams[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, prams);
        }

        /// <summary>
        /// 查询全部记录
        /// </summary>
        public DataTable Select_All()
        {
            string proc = "PR_MuPa_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc);
        }
        #endregion

        //参数
        private static SqlParameter[] GetParameters(EvreTix.Model.M_MuPa MuPainfo)
        {
            // The parameters are bound by name, so the procedures must use exactly these names;
            // P_ID is sent even on insert.
            SqlParameter[] prams =
            {
                new SqlParameter("@P_ID", SqlDbType.Int,4),
                new SqlParameter("@P_PClass", SqlDbType.Int,4),
                new SqlParameter("@P_Class", SqlDbType.Int,4),
                new SqlParameter("@P_Name", SqlDbType.NVarChar,500),
                new SqlParameter("@P_Guige", SqlDbType.NVarChar,500),
                new SqlParameter("@P_Dback", SqlDbType.NVarChar,50),
                new SqlParameter("@P_PageType", SqlDbType.Int,4)
            };
            prams[0].Value = MuPainfo.P_ID;
            prams[1].Value = MuPainfo.P_PClass;
            prams[2].Value = MuPainfo.P_Class;
            prams[3].Value = MuPainfo.P_Name;
            prams[4].Value = MuPainfo.P_Guige;
            prams[5].Value = MuPainfo.P_Dback;
            prams[6].Value = MuPainfo.P_PageType;
            return prams;
        }

        //绑定Info
        private static EvreTix.Model.M_MuPa GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_MuPa Mpinfo = new EvreTix.Model.M_MuPa();
            // For a NULL column, DBNull.ToString() gives an empty string, so text fields become ""
            // and numeric fields get whatever CLng makes of "".
            Mpinfo.P_ID = DataConverter.CLng(rdr["P_ID"].ToString());
            Mpinfo.P_PClass = DataConverter.CLng(rdr["P_PClass"].ToString());
            Mpinfo.P_Class = DataConverter.CLng(rdr["P_Class"].ToString());
            Mpinfo.P_Name = rdr["P_Name"].ToString();
            Mpinfo.P_Guige = rdr["P_Guige"].ToString();
            Mpinfo.P_Dback = rdr["P_Dback"].ToString();
            Mpinfo.P_PageType = DataConverter.CLng(rdr["P_PageType"].ToString());
            // Closing here ends the reader for the caller as well, which is why GetSelect reads at
            // most one row.
            rdr.Close(); rdr.Dispose();
            return Mpinfo;
        }

        //DataTable绑定Info
        private static EvreTix.Model.M_MuPa GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_MuPa MpInfo = new EvreTix.Model.M_MuPa();
            // Only the first row of the table is mapped; an empty table yields a default M_MuPa.
            if (Rowsinfo.Rows.Count > 0)
            {
                MpInfo.P_ID = DataConverter.CLng(Rowsinfo.Rows[0]["P_ID"].ToString());
                MpInfo.P_PClass = DataConverter.CLng(Rowsinfo.Rows[0]["P_PClass"].ToString());
                MpInfo.P_Class = DataConverter.CLng(Rowsinfo.Rows[0]["P_Class"].ToString());
                MpInfo.P_Name = Rowsinfo.Rows[0]["P_Name"].ToString();
                MpInfo.P_Guige = Rowsinfo.Rows[0]["P_Guige"].ToString();
                MpInfo.P_Dback = Rowsinfo.Rows[0]["P_Dback"].ToString();
                MpInfo.P_PageType = DataConverter.CLng(Rowsinfo.Rows[0]["P_PageType"].ToString());
            }
            return MpInfo;
        }

    }
}

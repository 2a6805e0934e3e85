/*
 * Maps M_MuPic records to and from the picture table in SQL Server. Most calls go through PR_MuPic
 * stored procedures; the single-row delete runs a parameterized DELETE on ZL_MuPic instead.
 * Insert, update and insert-or-update all get their parameters from GetParameters, so its six
 * parameter names must match what each procedure declares. A single-record read comes back through
 * GetInfoFromReader, while filtered and full listings are returned as DataTables straight from
 * SqlHelper.
 */
using System;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_MuPic
    /// </summary>
    public class SD_MuPic : EvreTix.IDAL.ID_MuPic
    {

        /// <summary>
        /// The class has no fields, and every method builds its own parameter array on each call.
        /// </summary>
        public SD_MuPic()
        { }
        #region  得到(Insert/Update/Delete/Select_Where/Select_All)语句

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_MuPic muPic)
        {
            string sqlStr = "PR_MuPic_GetInsert";
            SqlParameter[] parm = GetParameters(muPic);
            // @P_id is made an output parameter and passed to Getprretrun apart from the input
            // array, which carries its own @P_id built from muPic.P_id.
            SqlParameter param = new SqlParameter("@P_id", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            // Getprretrun's result is converted by ObjectToInt32 into the int handed back to the
            // caller.
            int retval = SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, parm, param));
            return retval;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(M_MuPic muPic)
        {
            string sqlStr = "PR_MuPic_GetUpdate";
            SqlParameter[] parm = GetParameters(muPic);
            // Sends the same six parameters as insert, including P_id, so the procedure gets the
            // key of the row to change from the model itself.
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool InsertUpdate(M_MuPic muPic)
        {
            // Only the procedure name differs from GetUpdate, so any choice between inserting and
            // updating is made inside PR_MuPic_InsertUpdate.
            string sqlStr = "PR_MuPic_InsertUpdate";
            SqlParameter[] parm = GetParameters(muPic);
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool GetDelete(int MuPicID)
        {
            // The id is bound as @P_id rather than joined into the SQL text.
            string sqlStr = "DELETE FROM ZL_MuPic WHERE P_id=@P_id";
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@P_id", SqlDbType.Int,4),

					};
            parm[0].Value = MuPicID;
            return SqlHelper.ExecuteSql(sqlStr, parm);
        }

        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        /// <param name="strSQL">where 条件语句</param>
        public bool Delete_Where(string strSQL)
        {
            string sqlStr = "PR_MuPic_Delete_Where";
            // The caller's condition text goes to the procedure whole, declared as NVarChar(500),
            // so it has to fit within 500 characters.
            SqlParameter[] parm = new SqlParameter[] {
               new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
            };
            parm[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sqlStr, parm);
        }

        /// <summary>
        /// 获取一条数据信息
        /// </summary>
        /// <param name="MuPicID">ID</param>
        public M_MuPic GetSelect(int MuPicID)
        {
            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@P_id", SqlDbType.Int,4),

					};
            parm[0].Value = MuPicID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MuPic_GetSelect", parm))
            {
                // A miss returns a new, unfilled M_MuPic rather than null, so callers have to spot
                // a missing row from its field values and not with a null check.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader once it has mapped the
                    // current row, so this must be the last use of rdr.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_MuPic();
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
            string sqlStr = "PR_MuPic_Select_Where";
            // The filter, the column list and the order expression are three caller-supplied text
            // fragments, capped at 500, 500 and 250 characters.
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
            string sqlStr = "PR_MuPic_Select_All";
            // The procedure takes no arguments, so null is passed in place of a parameter array.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlStr, null);
        }

        #endregion
        #region 私有方法
        /// <summary>
        /// 创建一个SqlParameter[]集合
        /// </summary>
        private static SqlParameter[] GetParameters(M_MuPic MuPicinfo)
        {
            // The assignments below use positions 0 to 5 of this array, so a new parameter must be
            // added both here and below at the same index; procedure arguments are matched by
            // name.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@P_id", SqlDbType.Int,4),
						new SqlParameter("@p_pic1", SqlDbType.NVarChar,500),
						new SqlParameter("@p_pic2", SqlDbType.NVarChar,500),
						new SqlParameter("@p_tempid", SqlDbType.Int,4),
						new SqlParameter("@p_picid", SqlDbType.NVarChar,500),
						new SqlParameter("@p_addtime", SqlDbType.DateTime)
					};
            parameters[0].Value = MuPicinfo.P_id;
            parameters[1].Value = MuPicinfo.p_pic1;
            parameters[2].Value = MuPicinfo.p_pic2;
            parameters[3].Value = MuPicinfo.p_tempid;
            parameters[4].Value = MuPicinfo.p_picid;
            parameters[5].Value = MuPicinfo.p_addtime;
            return parameters;
        }

        /// <summary>
        /// 实例化并填充一个M_MuPic
        /// </summary>
        private static M_MuPic GetInfoFromReader(SqlDataReader rdr)
        {
            M_MuPic Rowsinfo = new M_MuPic();

            // Every column is read by name and turned into text first, so a NULL becomes an empty
            // string before DataConverter.CLng or CDate parses the numeric and date fields.
            Rowsinfo.P_id = DataConverter.CLng(rdr["P_id"].ToString());
            Rowsinfo.p_pic1 = rdr["p_pic1"].ToString();
            Rowsinfo.p_pic2 = rdr["p_pic2"].ToString();
            Rowsinfo.p_tempid = DataConverter.CLng(rdr["p_tempid"].ToString());
            Rowsinfo.p_picid = rdr["p_picid"].ToString();
            Rowsinfo.p_addtime = DataConverter.CDate(rdr["p_addtime"].ToString());
            // Closing here also ends the caller's reader, which is why GetSelect returns this
            // result at once.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }
        /// <summary>
        /// 实例化并填充一个M_MuPic
        /// </summary>
        private static M_MuPic GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MuPic info = new  M_MuPic();
            // Only row 0 is mapped; an empty table gives an unfilled M_MuPic, the same result
            // GetSelect returns on a miss.
            if (Rowsinfo.Rows.Count > 0)
            {
                info.P_id = DataConverter.CLng(Rowsinfo.Rows[0]["P_id"].ToString());
                info.p_pic1 = Rowsinfo.Rows[0]["p_pic1"].ToString();
                info.p_pic2 = Rowsinfo.Rows[0]["p_pic2"].ToString();
                info.p_tempid = DataConverter.CLng(Rowsinfo.Rows[0]["p_tempid"].ToString());
                info.p_picid = Rowsinfo.Rows[0]["p_picid"].ToString();
                info.p_addtime = DataConverter.CDate(Rowsinfo.Rows[0]["p_addtime"].ToString());
            }
            return info;
        }
        #endregion
    }
}

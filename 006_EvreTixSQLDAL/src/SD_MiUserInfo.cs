/*
 * Reads and writes M_MiUserInfo records through SqlHelper, mostly by calling stored procedures
 * whose names start with PR_MiUserInfo_, keyed on M_id. Insert, update and insert-or-update share
 * the nine-value array from GetParameters. Insert differs from the others: it also hands an output
 * parameter to SqlHelper.Getprretrun and returns the result as an int. Single-record lookups, by
 * M_id through a procedure or by UserID through inline SQL, copy the first reader row into a model
 * with GetInfoFromReader. Both lookups return an empty model when nothing matches.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

/// <summary>
/// SD_MiUserInfo 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_MiUserInfo with no fields; each call builds its own parameters.
    /// </summary>
    public class SD_MiUserInfo : ID_MiUserInfo
    {
        public SD_MiUserInfo()
        { }
        #region 批量生成代码
        #region 插入
        public int GetInsert(M_MiUserInfo miUserInfo)
        {
            string PrName = "PR_MiUserInfo_GetInsert";

            // The insert array carries @M_id as an input too, besides the separate output
            // parameter built below.
            SqlParameter[] prams = GetParameters(miUserInfo);

            // The output parameter is created apart from prams and is passed to Getprretrun as its
            // own argument, not added to the array.
            SqlParameter p = new SqlParameter();
            p.ParameterName = "@M_id";
            p.SqlDbType = SqlDbType.Int;
            p.Direction = ParameterDirection.Output;

            // SqlHelper.ObjectToInt32 converts whatever Getprretrun returns for the output
            // parameter into the int key given to the caller.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(PrName, prams, p));
        }
        #endregion

        #region 更新

        public bool GetUpdate(M_MiUserInfo miUserInfo)
        {
            string PrName = "PR_MiUserInfo_GetUpdate";
            // All nine fields are sent, so values left at their defaults in the model are passed
            // to the procedure as those defaults.
            SqlParameter[] prams = GetParameters(miUserInfo);
            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 操作存储过程

        /// <summary>
        /// 操作存储过程
        /// </summary>
        /// <param name="miUserInfo"></param>
        /// <returns></returns>
        public bool InsertUpdate(M_MiUserInfo miUserInfo)
        {
            string PrName = "PR_MiUserInfo_InsertUpdate";
            // Whether this inserts or updates is decided inside PR_MiUserInfo_InsertUpdate from
            // the same nine values.
            SqlParameter[] prams = GetParameters(miUserInfo);
            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 删除

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="MiUserInfoID"></param>
        /// <returns></returns>
        public bool GetDelete(int MiUserInfoID)
        {
            string PrName = "PR_MiUserInfo_GetDelete";
            // The key parameter here is named @M_id, matching this table's key column, not @ID.
            SqlParameter[] prams ={
					new SqlParameter("@M_id",SqlDbType.Int,4)
						  };
            prams[0].Value = MiUserInfoID;
            return SqlHelper.ExecuteProc(PrName, prams);
        }

        public bool Delete_Where(string strSQL)
        {
            string PrName = "PR_MiUserInfo_Delete_Where";
            SqlParameter[] prams ={
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
                         };

            // The condition text goes to the procedure as a string in a parameter declared
            // NVarChar(500).
            prams[0].Value = strSQL;

            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="MiUserInfoID"></param>
        /// <returns></returns>
        public M_MiUserInfo GetSelect(int MiUserInfoID)
        {
            String PrName = "PR_MiUserInfo_GetSelect";
            SqlParameter[] prams ={
					new SqlParameter("@M_id",SqlDbType.Int, 4)
                         };
            prams[0].Value = MiUserInfoID;

            // GetInfoFromReader closes and disposes the reader, and the using block disposes it
            // again on exit.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, PrName, prams))
            {
                // Only the first row is used; with no match an empty M_MiUserInfo is returned
                // rather than null.
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else return new M_MiUserInfo();
            }
        }
        public M_MiUserInfo GetSelectUserID(int UserID)
        {
            // UserID is bound as a parameter, so its value is never pasted into the SQL text.
            SqlParameter[] prams ={
					new SqlParameter("@UserID",SqlDbType.Int, 4)
                         };
            prams[0].Value = UserID;
            // Inline SQL instead of a stored procedure; select * must still return every column
            // GetInfoFromReader reads by name, or that lookup fails.
            string sqllin = "select * from ZL_MiUserInfo where UserID=@UserID";
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sqllin, prams))
            {
                // If several rows share a UserID, only the first one the query returns is mapped.
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else return new M_MiUserInfo();
            }
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            String PrName = "PR_MiUserInfo_Select_Where";
            SqlParameter[] prams ={
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                    new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                    new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
				};

            // The argument order is (where, select, order by) and the parameter array follows it:
            // strSQL goes to @WhereCondition and strSelect to @SelectCondition.
            prams[0].Value = strSQL;
            prams[1].Value = strSelect;
            prams[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PrName, prams);
        }

        public DataTable Select_All()
        {
            String PrName = "PR_MiUserInfo_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PrName);
        }
        #endregion

        #region 内部函数
        private static SqlParameter[] GetParameters(M_MiUserInfo MiUserInfoinfo)
        {
            // The array order fixes the prams[n] indexes below. @schoolID is Char with no declared
            // size, and schoolID stays a string in both directions.
            SqlParameter[] prams ={
					new SqlParameter("@M_id",SqlDbType.Int,4),
					new SqlParameter("@userid",SqlDbType.Int,4),
                    new SqlParameter("@schoolID",SqlDbType.Char),
					new SqlParameter("@banji", SqlDbType.NVarChar,250),
					new SqlParameter("@prov", SqlDbType.NVarChar,50),
					new SqlParameter("@city", SqlDbType.NVarChar,50),
					new SqlParameter("@daike", SqlDbType.NVarChar,250),
                    new SqlParameter("@realname", SqlDbType.NVarChar, 250),
					new SqlParameter("@type", SqlDbType.Int,4)
				};
            prams[0].Value = MiUserInfoinfo.M_id;
            prams[1].Value = MiUserInfoinfo.userid;
            prams[2].Value = MiUserInfoinfo.schoolID;
            prams[3].Value = MiUserInfoinfo.banji;
            prams[4].Value = MiUserInfoinfo.prov;
            prams[5].Value = MiUserInfoinfo.city;
            prams[6].Value = MiUserInfoinfo.daike;
            prams[7].Value = MiUserInfoinfo.realname;
            prams[8].Value = MiUserInfoinfo.type;
            return prams;
        }

        /// <summary>
        /// Numeric columns go through ToString and DataConverter.CLng, so a NULL arrives as an
        /// empty string before it is converted. The reader is closed before returning.
        /// </summary>
        private static M_MiUserInfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_MiUserInfo MiUserInfoinfo = new M_MiUserInfo();

            MiUserInfoinfo.M_id = DataConverter.CLng(rdr["M_id"].ToString());
            MiUserInfoinfo.userid = DataConverter.CLng(rdr["userid"].ToString());
            MiUserInfoinfo.schoolID = rdr["schoolID"].ToString();
            MiUserInfoinfo.banji = rdr["banji"].ToString();
            MiUserInfoinfo.prov = rdr["prov"].ToString();
            MiUserInfoinfo.city = rdr["city"].ToString();
            MiUserInfoinfo.daike = rdr["daike"].ToString();
            MiUserInfoinfo.realname = rdr["realname"].ToString();
            MiUserInfoinfo.type = DataConverter.CLng(rdr["type"].ToString());

            rdr.Close();
            rdr.Dispose();

            return MiUserInfoinfo;
        }

        private static M_MiUserInfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MiUserInfo MiUserInfoinfo = new M_MiUserInfo();
            // Only the first row is mapped; an empty table gives a default model.
            if (Rowsinfo.Rows.Count > 0)
            {
                MiUserInfoinfo.M_id = DataConverter.CLng(Rowsinfo.Rows[0]["M_id"].ToString());
                MiUserInfoinfo.userid = DataConverter.CLng(Rowsinfo.Rows[0]["userid"].ToString());
                MiUserInfoinfo.schoolID = Rowsinfo.Rows[0]["schoolID"].ToString();
                MiUserInfoinfo.banji = Rowsinfo.Rows[0]["banji"].ToString();
                MiUserInfoinfo.prov = Rowsinfo.Rows[0]["prov"].ToString();
                MiUserInfoinfo.city = Rowsinfo.Rows[0]["city"].ToString();
                MiUserInfoinfo.daike = Rowsinfo.Rows[0]["daike"].ToString();
                MiUserInfoinfo.realname = Rowsinfo.Rows[0]["realname"].ToString();
                MiUserInfoinfo.type = DataConverter.CLng(Rowsinfo.Rows[0]["type"].ToString());
            }
            return MiUserInfoinfo;
        }
        #endregion
        #endregion
    }
}

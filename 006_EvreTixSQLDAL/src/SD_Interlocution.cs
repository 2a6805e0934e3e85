/*
 * Reads and writes M_Interlocution records through SqlHelper, mostly by calling stored procedures
 * whose names start with PR_Interlocution_. Insert, update and insert-or-update all send the same
 * six-value parameter array built by GetParameters. Reads either come back as a DataTable or go
 * through a SqlDataReader, whose first row GetInfoFromReader copies into a model. Filter and
 * ordering text is handed to the procedures as plain string parameters, so how it is applied is
 * decided inside the database. A lookup that finds no row returns an empty model instead of null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

/// <summary>
/// SD_Interlocution 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_Interlocution and holds no fields, so every method builds its own parameters
    /// and any instance behaves the same as any other.
    /// </summary>
    public class SD_Interlocution : ID_Interlocution
    {
        public SD_Interlocution()
        { }
        #region 批量生成代码
        #region 插入
        public int GetInsert(M_Interlocution interlocution)
        {
            string PrName = "PR_Interlocution_GetInsert";

            // Insert sends the same six parameters as update, @ID included; what the insert
            // procedure does with that ID value is decided inside the procedure.
            SqlParameter[] prams = GetParameters(interlocution);
            // The boolean from ExecuteProc is not checked here; the method goes straight on to the
            // key lookup.
            SqlHelper.ExecuteProc(PrName, prams);
            // The returned key comes from a separate SqlHelper.GetMaxId call on the ID column of
            // ZL_Interlocution, made after the procedure has run.
            return SqlHelper.GetMaxId("ZL_Interlocution", "ID");
        }
        #endregion

        #region 更新

        /// <summary>
        /// Every column from GetParameters is sent, so model fields left at their default values
        /// are passed to the procedure as those defaults.
        /// </summary>
        public bool GetUpdate(M_Interlocution interlocution)
        {
            string PrName = "PR_Interlocution_GetUpdate";
            SqlParameter[] prams = GetParameters(interlocution);
            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 操作存储过程

        /// <summary>
        /// 操作存储过程
        /// </summary>
        /// <param name="interlocution"></param>
        /// <returns></returns>
        public bool InsertUpdate(M_Interlocution interlocution)
        {
            // Uses the same parameter set as insert and update; the choice between inserting and
            // updating is left to PR_Interlocution_InsertUpdate.
            string PrName = "PR_Interlocution_InsertUpdate";
            SqlParameter[] prams = GetParameters(interlocution);
            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 删除

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="InterlocutionID"></param>
        /// <returns></returns>
        public bool GetDelete(int InterlocutionID)
        {
            string PrName = "PR_Interlocution_GetDelete";
            // Only the key is sent, as a 4-byte Int named @ID.
            SqlParameter[] prams ={
					new SqlParameter("@ID",SqlDbType.Int,4)
						  };
            prams[0].Value = InterlocutionID;
            return SqlHelper.ExecuteProc(PrName, prams);
        }

        public bool Delete_Where(string strSQL)
        {
            // strSQL is a condition fragment passed to the procedure as text in a parameter
            // declared NVarChar(500), so its effect depends on how the procedure uses
            // @WhereCondition.
            string PrName = "PR_Interlocution_Delete_Where";
            SqlParameter[] prams ={
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
                         };

            prams[0].Value = strSQL;

            return SqlHelper.ExecuteProc(PrName, prams);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="InterlocutionID"></param>
        /// <returns></returns>
        public M_Interlocution GetSelect(int InterlocutionID)
        {
            String PrName = "PR_Interlocution_GetSelect";
            SqlParameter[] prams ={
					new SqlParameter("@ID",SqlDbType.Int, 4)
                         };
            prams[0].Value = InterlocutionID;

            // GetInfoFromReader closes and disposes this reader itself, so the using block
            // disposes it a second time on exit.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, PrName, prams))
            {
                // Only the first row is read; with no match an empty M_Interlocution comes back,
                // so callers tell a miss from a hit by its field values, such as ID.
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else return new M_Interlocution();
            }
        }

        public DataTable Select_Where(string strSQL, string Orderby)
        {
            String PrName = "PR_Interlocution_Select_Where";
            SqlParameter[] prams ={
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
				};

            // Both strings go to the procedure unchanged; @WhereCondition is declared with 500
            // characters and @OrderByExpression with 250.
            prams[0].Value = strSQL;
            prams[1].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PrName, prams);
        }


        public DataTable Select_All()
        {
            String PrName = "PR_Interlocution_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PrName);
        }


        public DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby)
        {
            String PrName = "PR_Interlocution_Select_ByValue ";
            SqlParameter[] prams ={
									new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
									new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
									new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
								 };
            // The three fragments are sent in the order select, where, order by; for example
            // Selectstr "ID,ProblemTitle", strSQL "RoomID=3" and Orderby "AddTime desc" reach the
            // procedure exactly as given.
            prams[0].Value = Selectstr;
            prams[1].Value = strSQL;
            prams[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PrName, prams);
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// The position of each SqlParameter fixes the index used in the Value assignments below,
        /// so adding a column takes a new entry and a matching prams[n] line at the same position.
        /// ProblemTitle is NVarChar(1000) while ProblemContext is VarChar(2000), so only the title
        /// is sent as Unicode.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Interlocution Interlocutioninfo)
        {
            SqlParameter[] prams ={
					new SqlParameter("@ID",SqlDbType.Int,4),
					new SqlParameter("@UserID",SqlDbType.Int,4),
					new SqlParameter("@ProblemTitle", SqlDbType.NVarChar,1000),
					new SqlParameter("@ProblemContext", SqlDbType.VarChar,2000),
					new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					new SqlParameter("@RoomID", SqlDbType.Int,4)
				};
            prams[0].Value = Interlocutioninfo.ID;
            prams[1].Value = Interlocutioninfo.UserID;
            prams[2].Value = Interlocutioninfo.ProblemTitle;
            prams[3].Value = Interlocutioninfo.ProblemContext;
            prams[4].Value = Interlocutioninfo.AddTime;
            prams[5].Value = Interlocutioninfo.RoomID;
            return prams;
        }

        /// <summary>
        /// Each column is read by name and turned into a string with ToString, which gives an empty
        /// string for a database NULL. DataConverter then parses the numeric and date columns.
        /// Closing the reader here means the caller cannot read any row after the current one.
        /// </summary>
        private static M_Interlocution GetInfoFromReader(SqlDataReader rdr)
        {
            M_Interlocution Interlocutioninfo = new M_Interlocution();

            Interlocutioninfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Interlocutioninfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Interlocutioninfo.ProblemTitle = rdr["ProblemTitle"].ToString();
            Interlocutioninfo.ProblemContext = rdr["ProblemContext"].ToString();
            Interlocutioninfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Interlocutioninfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());

            rdr.Close();
            rdr.Dispose();

            return Interlocutioninfo;
        }

        /// <summary>
        /// Reads only Rows[0]; an empty table gives a default model, the same result GetSelect
        /// gives when no row is found.
        /// </summary>
        private static M_Interlocution GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Interlocution Interlocutioninfo = new M_Interlocution();
            if (Rowsinfo.Rows.Count > 0)
            {
                Interlocutioninfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString().ToString());
                Interlocutioninfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString().ToString());
                Interlocutioninfo.ProblemTitle = Rowsinfo.Rows[0]["ProblemTitle"].ToString().ToString();
                Interlocutioninfo.ProblemContext = Rowsinfo.Rows[0]["ProblemContext"].ToString().ToString();
                Interlocutioninfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString().ToString());
                Interlocutioninfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString().ToString());
            }
            return Interlocutioninfo;
        }
        #endregion
        #endregion
    }
}

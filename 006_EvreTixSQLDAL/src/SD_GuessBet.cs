/*
 * Data access for guess-bet records. Each stored procedure call gets its parameters either from
 * GetParameters or from a small inline array. Single rows come back through a data reader mapped
 * by GetInfoFromReader. Insert, update and insert-or-update all send the same nine parameters
 * built from one model, so the model's ID travels with every write. Deletes and filtered selects
 * pass caller-built condition text to procedures, while Select_All and Select_Where return whole
 * DataTables. GetInfoFromDataTable maps the first row of a table into the same model shape as the
 * reader mapper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_GuessBet : ID_GuessBet    
    {

        public SD_GuessBet() { }

        public int GetInsert(M_GuessBet guessBet)
        {
            string sql = "PR_GuessBet_GetInsert";
            SqlParameter[] param = GetParameters(guessBet);
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.Int);
            paramID.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, param, paramID));
        }
        public bool GetUpdate(M_GuessBet guessBet)
        {
            string sql = "PR_GuessBet_GetUpdate";
            SqlParameter[] param = GetParameters(guessBet);
            return SqlHelper.ExecuteProc(sql, param);
        }
        /// <summary>
        /// Uses the same parameter set as GetInsert and GetUpdate. Whether the record is inserted
        /// or updated is left to the PR_GuessBet_InsertUpdate procedure.
        /// </summary>
        public bool InsertUpdate(M_GuessBet guessBet)
        {
            string sql = "PR_GuessBet_InsertUpdate";
            SqlParameter[] param = GetParameters(guessBet);
            return SqlHelper.ExecuteProc(sql, param);
        }


        public bool GetDelete(int GuessBetID)
        {
            string sql = "PR_GuessBet_GetDelete";
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@ID",SqlDbType.Int,4)
						};
            param[0].Value = GuessBetID;
            return SqlHelper.ExecuteProc(sql, param);
        }
        public bool Delete_Where(string strSQL)
        {
            string sql = "PR_GuessBet_Delete_Where";
            SqlParameter[] param = new SqlParameter[]{
                        new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
                    };
            param[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sql, param);
        }


        public M_GuessBet GetSelect(int GuessBetID)
        {

            SqlParameter[] param = new SqlParameter[]{
                        new SqlParameter("@ID",SqlDbType.Int,4)
                    };
            param[0].Value = GuessBetID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_GuessBet_GetSelect", param))
            {
                // At most one row is read. An ID with no row yields a default-constructed model
                // rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_GuessBet();
                }
            }
        }

        /// <summary>
        /// The three strings become the procedure's where, select and order-by expressions, capped
        /// at 500, 500 and 250 characters respectively.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sql = "PR_GuessBet_Select_Where";
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250),
                        };
            param[0].Value = strSQL;
            param[1].Value = strSelect;
            param[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, param);
        }


        public DataTable Select_All()
        {
            string sql = "PR_GuessBet_Select_All";
            // The procedure takes no parameters, so a null array is passed.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, null);
        }


        private static SqlParameter[] GetParameters(M_GuessBet GuessBetinfo)
        {
            SqlParameter[] param = new SqlParameter[]{						
                        new SqlParameter("@ID",SqlDbType.Int,4),
                        new SqlParameter("@userName",SqlDbType.NVarChar,255),
                        new SqlParameter("@betTime",SqlDbType.DateTime,8),
                        new SqlParameter("@betGameID",SqlDbType.Int,4),
                        new SqlParameter("@betType",SqlDbType.Int,4),
                        new SqlParameter("@betTeam",SqlDbType.Int,4),
                        new SqlParameter("@betMoney",SqlDbType.Int,4),
                        new SqlParameter("@betWin",SqlDbType.Float),
                        new SqlParameter("@betRemark",SqlDbType.Text)
                        };
            param[0].Value = GuessBetinfo.ID;
            param[1].Value = GuessBetinfo.userName;
            param[2].Value = GuessBetinfo.betTime;
            param[3].Value = GuessBetinfo.betGameID;
            param[4].Value = GuessBetinfo.betType;
            param[5].Value = GuessBetinfo.betTeam;
            param[6].Value = GuessBetinfo.betMoney;
            param[7].Value = GuessBetinfo.betWin;
            param[8].Value = GuessBetinfo.betRemark;
            return param;
        }
        private static M_GuessBet GetInfoFromReader(SqlDataReader rdr)
        {
            M_GuessBet GuessBetinfo = new M_GuessBet();
            // Integer columns go through DataConverter.CLng, betTime through CDate and betWin
            // through CDouble, each reading the column's text form.
            GuessBetinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            GuessBetinfo.userName = rdr["userName"].ToString();
            GuessBetinfo.betTime = DataConverter.CDate(rdr["betTime"].ToString());
            GuessBetinfo.betGameID = DataConverter.CLng(rdr["betGameID"].ToString());
            GuessBetinfo.betType = DataConverter.CLng(rdr["betType"].ToString());
            GuessBetinfo.betTeam = DataConverter.CLng(rdr["betTeam"].ToString());
            GuessBetinfo.betMoney = DataConverter.CLng(rdr["betMoney"].ToString());
            GuessBetinfo.betWin = DataConverter.CDouble(rdr["betWin"].ToString());
            GuessBetinfo.betRemark = rdr["betRemark"].ToString();

            // Closing here ends the reader inside the caller's using block, so only the row
            // already read is used.
            rdr.Close();
            rdr.Dispose();
            return GuessBetinfo;
        }
        private static M_GuessBet GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_GuessBet GuessBetinfo = new M_GuessBet();
            // Only row 0 is mapped. An empty table gives a default-constructed model.
            if (Rowsinfo.Rows.Count > 0)
            {
                GuessBetinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                GuessBetinfo.userName = Rowsinfo.Rows[0]["userName"].ToString();
                GuessBetinfo.betTime = DataConverter.CDate(Rowsinfo.Rows[0]["betTime"].ToString());
                GuessBetinfo.betGameID = DataConverter.CLng(Rowsinfo.Rows[0]["betGameID"].ToString());
                GuessBetinfo.betType = DataConverter.CLng(Rowsinfo.Rows[0]["betType"].ToString());
                GuessBetinfo.betTeam = DataConverter.CLng(Rowsinfo.Rows[0]["betTeam"].ToString());
                GuessBetinfo.betMoney = DataConverter.CLng(Rowsinfo.Rows[0]["betMoney"].ToString());
                GuessBetinfo.betWin = DataConverter.CDouble(Rowsinfo.Rows[0]["betWin"].ToString());
                GuessBetinfo.betRemark = Rowsinfo.Rows[0]["betRemark"].ToString();
            }
            return GuessBetinfo;
        }
    }
}

/*
 * Stores links between items and nodes, one row per N_ItemID/N_NodeID pair, keyed by N_ID. Writes
 * and keyed reads go through stored procedures whose parameters come from GetParameters. Single
 * rows are turned into models by GetInfoFromReader. isExistN_ID checks for an existing pair with
 * an inline count query. The filtered select and delete take caller-built condition text, which
 * the procedures apply.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_MultiNode : ID_MultiNode
    {

        public SD_MultiNode() { }

        public int GetInsert(M_MultiNode multiNode)
        {
            string sql = "PR_MultiNode_GetInsert";
            SqlParameter[] param = GetParameters(multiNode);
            SqlParameter paramID = new SqlParameter("@N_ID", SqlDbType.Int);
            paramID.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, param, paramID));
        }
        public bool GetUpdate(M_MultiNode multiNode)
        {
            string sql = "PR_MultiNode_GetUpdate";
            SqlParameter[] param = GetParameters(multiNode);
            return SqlHelper.ExecuteProc(sql, param);
        }
        /// <summary>
        /// Sends the same three parameters as GetInsert and GetUpdate. The procedure decides
        /// whether to insert or update.
        /// </summary>
        public bool InsertUpdate(M_MultiNode multiNode)
        {
            string sql = "PR_MultiNode_InsertUpdate";
            SqlParameter[] param = GetParameters(multiNode);
            return SqlHelper.ExecuteProc(sql, param);
        }


        public bool GetDelete(int MultiNodeID)
        {
            string sql = "PR_MultiNode_GetDelete";
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@N_ID",SqlDbType.Int,4)
						};
            param[0].Value = MultiNodeID;
            return SqlHelper.ExecuteProc(sql, param);
        }
        /// <summary>
        /// The condition text is sent as an NVarChar parameter of size 500, so longer text is cut
        /// when sent.
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string sql = "PR_MultiNode_Delete_Where";
            SqlParameter[] param = new SqlParameter[]{
                        new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
                    };
            param[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sql, param);
        }


        public M_MultiNode GetSelect(int MultiNodeID)
        {

            SqlParameter[] param = new SqlParameter[]{
                        new SqlParameter("@N_ID",SqlDbType.Int,4)
                    };
            param[0].Value = MultiNodeID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MultiNode_GetSelect", param))
            {
                // Only the first row is read. An N_ID with no row yields a default-constructed
                // model, never null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_MultiNode();
                }
            }
        }
        /// <summary>
        /// Returns the rows the procedure selects using the given where, select and order-by text,
        /// capped at 500, 500 and 250 characters.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sql = "PR_MultiNode_Select_Where";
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

        /// <summary>
        /// Counts only rows that match both ids, so a link between the same item and a different
        /// node does not count. SqlHelper.Exists turns the count query into the boolean.
        /// </summary>
        public bool isExistN_ID(int N_NodeID,int N_ItemID)
        {
            string sql = "select count(N_ID) from ZL_MultiNode where N_NodeID=@N_NodeID and N_ItemID=@N_ItemID";
            SqlParameter[] param = new SqlParameter[]{
                        new SqlParameter("@N_NodeID",SqlDbType.Int,4),
                        new SqlParameter("@N_ItemID",SqlDbType.Int,4)
                    };
            param[0].Value = N_NodeID;
            param[1].Value = N_ItemID;

            return SqlHelper.Exists(CommandType.Text, sql, param);
        }

        public DataTable Select_All()
        {
            string sql = "PR_MultiNode_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, null);
        }


        private static SqlParameter[] GetParameters(M_MultiNode MultiNodeinfo)
        {
            SqlParameter[] param = new SqlParameter[]{						
                        new SqlParameter("@N_ID",SqlDbType.Int,4),
                        new SqlParameter("@N_ItemID",SqlDbType.Int,4),
                        new SqlParameter("@N_NodeID",SqlDbType.Int,4)
                        };
            param[0].Value = MultiNodeinfo.N_ID;
            param[1].Value = MultiNodeinfo.N_ItemID;
            param[2].Value = MultiNodeinfo.N_NodeID;
            return param;
        }
        private static M_MultiNode GetInfoFromReader(SqlDataReader rdr)
        {
            M_MultiNode MultiNodeinfo = new M_MultiNode();

            // Each id is read through its text form and converted with DataConverter.CLng.
            MultiNodeinfo.N_ID = DataConverter.CLng(rdr["N_ID"].ToString());
            MultiNodeinfo.N_ItemID = DataConverter.CLng(rdr["N_ItemID"].ToString());
            MultiNodeinfo.N_NodeID = DataConverter.CLng(rdr["N_NodeID"].ToString());

            // The reader is closed before returning, so the caller's using block disposes an
            // already closed reader.
            rdr.Close();
            rdr.Dispose();
            return MultiNodeinfo;
        }

        private static M_MultiNode GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MultiNode MultiNodeinfo = new M_MultiNode();

            // Only row 0 is used. An empty table leaves the model at its defaults.
            if (Rowsinfo.Rows.Count > 0)
            {
                MultiNodeinfo.N_ID = DataConverter.CLng(Rowsinfo.Rows[0]["N_ID"].ToString());
                MultiNodeinfo.N_ItemID = DataConverter.CLng(Rowsinfo.Rows[0]["N_ItemID"].ToString());
                MultiNodeinfo.N_NodeID = DataConverter.CLng(Rowsinfo.Rows[0]["N_NodeID"].ToString());
            }
            return MultiNodeinfo;
        }
    }
}

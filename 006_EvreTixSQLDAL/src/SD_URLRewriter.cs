/*
 * Maps URL rewrite records between the ZL_URLRewriter data and the M_URLRewriter model through
 * SqlHelper, implementing ID_URLRewriter. Writes build one shared parameter set from the model and
 * pass it to a stored procedure. Reads run a procedure and map the first row back into a model.
 * Deletion and filtered queries take either an id, a key name, or condition text that is handed to
 * a procedure.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 功能：URLRewriter数据访问类(ZL_URLRewriter)
    /// </summary>
    public class SD_URLRewriter : ID_URLRewriter
    {
        public SD_URLRewriter() { }
        /// <summary>
        /// 添加一条数据
        /// </summary>
        public bool GetInsert(M_URLRewriter uRLRewriter)
        {
            // Sends all eight model fields, Urid included, so the procedure gets the same
            // parameter list as the update and upsert calls.
            string PR_NAME = "PR_URLRewriter_GetInsert";
            SqlParameter[] parm = GetParameters(uRLRewriter);
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// Unlike the other members this runs inline SQL text rather than a procedure and returns
        /// nothing. It removes every row whose KeyName equals the key, not just one.
        /// </summary>
        public void Deletekey(string key)
        {
            string strSQL = "delete from ZL_URLRewriter where KeyName=@key";
            // The parameter is declared as 100 characters to match the KeyName parameter built in
            // GetParameters.
            SqlParameter parm = new SqlParameter("@key", SqlDbType.NVarChar, 100); parm.Value = key;
            SqlHelper.ExecuteNonQuery(CommandType.Text, strSQL, parm);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_URLRewriter uRLRewriter)
        {
            string PR_NAME = "PR_URLRewriter_GetUpdate";
            SqlParameter[] parm = GetParameters(uRLRewriter);
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// 插入或更新一条数据
        /// </summary>
        public bool InsertUpdate(M_URLRewriter uRLRewriter)
        {
            // Takes the same parameters as InsertUpdate2. Only the procedure name differs between
            // the two, so their behaviour is set entirely in the database.
            string PR_NAME = "PR_URLRewriter_InsertUpdate";
            SqlParameter[] parm = GetParameters(uRLRewriter);
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// 插入或更新一条数据(更改模式)
        /// </summary>
        public bool InsertUpdate2(M_URLRewriter uRLRewriter)
        {
            string PR_NAME = "PR_URLRewriter_InsertUpdate2";
            SqlParameter[] parm = GetParameters(uRLRewriter);
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int URLRewriterID)
        {
            string PR_NAME = "PR_URLRewriter_GetDelete";
            // Only the id is sent here, so no model is needed to delete.
            SqlParameter[] parm ={ new SqlParameter("@Urid", SqlDbType.Int,4){Value = URLRewriterID }			};
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string PR_NAME = "PR_URLRewriter_Delete_Where";
            // The condition string goes to the procedure as a value of at most 500 characters;
            // longer text is cut to that size when sent.
            SqlParameter[] parm ={
								  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500){Value=strSQL}
							  };
            return SqlHelper.ExecuteProc(PR_NAME, parm);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_URLRewriter GetSelect(int URLRewriterID)
        {
            SqlParameter[] parm ={
								  new SqlParameter("@Urid", SqlDbType.Int,4){Value=URLRewriterID }			};

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_URLRewriter_GetSelect", parm))
            {
                // Only the first returned row is mapped, and any further rows are ignored.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing row yields a default-constructed model rather than null, so
                    // callers must test its fields to detect "not found".
                    return new M_URLRewriter();
                }
            }
        }

        //获得主用户信息
        public M_URLRewriter GetSelectUid(int URLRewriterID)
        {
            SqlParameter[] parm ={
								  new SqlParameter("@Urid", SqlDbType.Int,4){Value=URLRewriterID }			};

            // The mapping and not-found handling are the same as in GetSelect; only the procedure
            // called differs.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_URLRewriter_GetSelectUser", parm))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_URLRewriter();
                }
            }
        }

        /// <summary>
        /// 根据条件得到对象集合
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string PR_NAME = "PR_URLRewriter_Select_Where";
            // Sizes are 500, 500 and 250 characters, so longer where, select or order text is
            // truncated when sent.
            SqlParameter[] parm ={
								  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500){Value=strSQL},
 								  new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500){Value=strSelect},
								  new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250){Value=Orderby}
							  };
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PR_NAME, parm);
        }

        /// <summary>
        /// 得到所有对象列表
        /// </summary>
        public DataTable Select_All()
        {
            string PR_NAME = "PR_URLRewriter_Select_All";
            // The cast fixes which SqlHelper overload receives the null, so no parameters are
            // sent.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, PR_NAME, (SqlParameter[])null);
        }


        #region  传入一个SqlDataReader对象,然后: 处理成实体类.并返回实体类
        /// <summary>
        /// The parameter names and types must match those declared by the insert, update and both
        /// upsert procedures, since all four reuse this array. Addtime is sent with size 8.
        /// </summary>
        private static SqlParameter[] GetParameters(M_URLRewriter URLRewriterinfo)
        {
            SqlParameter[] parm ={
									 new SqlParameter("@Urid", SqlDbType.Int,4){Value=URLRewriterinfo.Urid},
									 new SqlParameter("@NodeID", SqlDbType.Int,4){Value=URLRewriterinfo.NodeID},
									 new SqlParameter("@Sendto", SqlDbType.NVarChar,255){Value=URLRewriterinfo.Sendto},
									 new SqlParameter("@LookFor", SqlDbType.NVarChar,255){Value=URLRewriterinfo.LookFor},
									 new SqlParameter("@Addtime", SqlDbType.DateTime,8){Value=URLRewriterinfo.Addtime},
									 new SqlParameter("@KeyName", SqlDbType.NVarChar,100){Value=URLRewriterinfo.KeyName},
									 new SqlParameter("@UrlGo", SqlDbType.Int,4){Value=URLRewriterinfo.UrlGo},
									 new SqlParameter("@UserID", SqlDbType.Int,4){Value=URLRewriterinfo.UserID}};
            return parm;
        }

        /// <summary>
        /// Each column is read by name, so the reader indexer throws if a procedure stops returning
        /// one of these eight columns. Values go through ToString first, which turns database nulls
        /// into empty strings before DataConverter handles them.
        /// </summary>
        private static M_URLRewriter GetInfoFromReader(SqlDataReader rdr)
        {
            M_URLRewriter uRLRewriter = new M_URLRewriter();
            uRLRewriter.Urid = DataConverter.CLng(rdr["Urid"].ToString());
            uRLRewriter.NodeID = DataConverter.CLng(rdr["NodeID"].ToString());
            uRLRewriter.Sendto = rdr["Sendto"].ToString();
            uRLRewriter.LookFor = rdr["LookFor"].ToString();
            uRLRewriter.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            uRLRewriter.KeyName = rdr["KeyName"].ToString();
            uRLRewriter.UrlGo = DataConverter.CLng(rdr["UrlGo"].ToString());
            uRLRewriter.UserID = DataConverter.CLng(rdr["UserID"].ToString());

            // The reader is closed here, so the caller's using block later disposes an already
            // closed reader, and no more rows can be read from it.
            rdr.Close();
            rdr.Dispose();

            return uRLRewriter;
        }

        private static M_URLRewriter GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_URLRewriter uRLRewriter = new M_URLRewriter();
            // An empty table returns a default model; otherwise only row 0 is mapped, with the
            // same column rules as GetInfoFromReader.
            if (Rowsinfo.Rows.Count > 0)
            {
                uRLRewriter.Urid = DataConverter.CLng(Rowsinfo.Rows[0]["Urid"].ToString());
                uRLRewriter.NodeID = DataConverter.CLng(Rowsinfo.Rows[0]["NodeID"].ToString());
                uRLRewriter.Sendto = Rowsinfo.Rows[0]["Sendto"].ToString();
                uRLRewriter.LookFor = Rowsinfo.Rows[0]["LookFor"].ToString();
                uRLRewriter.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
                uRLRewriter.KeyName = Rowsinfo.Rows[0]["KeyName"].ToString();
                uRLRewriter.UrlGo = DataConverter.CLng(Rowsinfo.Rows[0]["UrlGo"].ToString());
                uRLRewriter.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
            }
            return uRLRewriter;
        }
        #endregion
    }
}

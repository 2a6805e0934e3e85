/*
 * Moves rows of ZL_SitePas in and out of M_SitePas objects. Each method builds SqlParameter
 * arrays, and SqlHelper runs either a stored procedure or, for GetSelectSID, a parameterised
 * SELECT. GetInsert, GetUpdate and InsertUpdate share GetParameters, so all three send the same
 * ten parameters in the same order. Single-row reads map the first row through GetInfoFromReader,
 * or return a new M_SitePas when no row comes back, and the class holds no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    ///数据访问类:SitePas
    ///</summary>
    public class SD_SitePas : ID_SitePas
    {
        public SD_SitePas()
        { }
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_SitePas sitePas)
        {
            // The procedure names use the prefix PR_SitePa_, without the final s of the class
            // name, and must match the database exactly.
            string prc = "PR_SitePa_GetInsert";

            SqlParameter[] parameters = GetParameters(sitePas);
            // @P_ID goes out a second time as an output parameter next to the input @P_ID from
            // GetParameters. ObjectToInt32 turns what Getprretrun returns into the int result.
            SqlParameter p =new SqlParameter("@P_ID", SqlDbType.Int);
            p.Direction=ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prc,parameters,p));
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_SitePas sitePas)
        {
            string prc = "PR_SitePa_GetUpdate";
            SqlParameter[] parameters = GetParameters(sitePas);
            // The bool result comes directly from ExecuteProc, and no output parameter is added
            // for updates.
            return SqlHelper.ExecuteProc(prc, parameters);
        }
        public bool InsertUpdate(M_SitePas sitePas)
        {
            string prc = "PR_SitePa_InsertUpdate";
            // The same ten-parameter array is sent, so this procedure must accept exactly the
            // names GetParameters declares.
            SqlParameter[] parameters = GetParameters(sitePas);
            return SqlHelper.ExecuteProc(prc, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int SitePasID)
        {
            string prc = "PR_SitePa_GetDelete";
            // Only @P_ID is sent, so the delete is keyed on the P_ID value alone.
            SqlParameter[] parameters = { 
			new SqlParameter("@P_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SitePasID;
            return SqlHelper.ExecuteProc(prc, parameters);
        }
        /// <summary>
        /// 根据条件删除标签
        /// </summary>
        public bool Delete_Where(string strSQL)
        {

            string prc = "PR_SitePa_Delete_Where";

            // The condition text is passed as a parameter value of up to 500 characters and is not
            // executed in this method.
            SqlParameter[] parameters = {new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)}; 
            parameters[0].Value = strSQL;
			

            return SqlHelper.ExecuteProc(prc, parameters);
        }
        /// <summary>
        /// 得到一个数据实体
        /// </summary>
        public M_SitePas GetSelect(int SitePasID)
        {
            SqlParameter[] parameters = { 
			new SqlParameter("@P_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SitePasID;
            // Only the first row is read. When there are no rows, a fresh M_SitePas is returned
            // instead of null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_SitePa_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_SitePas();
                }
            }
        }
        /// <summary>
        /// 根据条件得到数据填充DataTable
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect,string Orderby)
        {
            string prc = "PR_SitePa_Select_Where";


            // The filter and column list are capped at 500 characters and the ordering at 250, all
            // sent as plain strings.
            SqlParameter[] parameters ={
											new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
											new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
											new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
									   };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prc, parameters);
        }
        /// <summary>
        /// 得到所有数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string prc = "PR_SitePa_Select_All";
          
            // A null parameter array is passed because the procedure takes no arguments.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prc, null);
        }
        public M_SitePas GetSelectSID(int SID)
        {
            // The lookup is by the S_ID column, not the P_ID key, and the parameter is named @SID.
            // If several rows share an S_ID, only the first one returned is mapped.
            string prc = "select * from ZL_SitePas where S_ID=@SID";
            SqlParameter[] parameters = { 
			new SqlParameter("@SID", SqlDbType.Int,4)			};
            parameters[0].Value = SID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text,prc, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_SitePas();
                }
            }
        }
        #endregion  成员方法
        /// <summary>
        /// 得到参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_SitePas SitePasinfo)
        {

            // SiteIP and SiteAccount are capped at 255 characters, and SitePas and Pas at 500.
            // Longer values are cut when sent.
            SqlParameter[] parameters = {
                                            new SqlParameter("@P_ID", SqlDbType.Int,4),
                                            new SqlParameter("@S_ID", SqlDbType.Int,4),
                                            new SqlParameter("@SiteIP", SqlDbType.NVarChar,255),
                                            new SqlParameter("@SiteAccount", SqlDbType.NVarChar,255),
                                            new SqlParameter("@SitePas", SqlDbType.NVarChar,500),
                                            new SqlParameter("@addTime", SqlDbType.DateTime),
                                            new SqlParameter("@endTime", SqlDbType.DateTime),
                                            new SqlParameter("@states", SqlDbType.Int,4),
                                            new SqlParameter("@PasType", SqlDbType.Int,4),
                                            new SqlParameter("@Pas", SqlDbType.NVarChar,500)
                                          };

            // Values are assigned by index, so this order must stay aligned with the declarations
            // above.
            parameters[0].Value = SitePasinfo.P_ID;
            parameters[1].Value = SitePasinfo.S_ID;
            parameters[2].Value = SitePasinfo.SiteIP;
            parameters[3].Value = SitePasinfo.SiteAccount;
            parameters[4].Value = SitePasinfo.SitePas;
            parameters[5].Value = SitePasinfo.addTime;
            parameters[6].Value = SitePasinfo.endTime;
            parameters[7].Value = SitePasinfo.states;
            parameters[8].Value = SitePasinfo.PasType;
            parameters[9].Value = SitePasinfo.Pas;
            return parameters;
        }
        /// <summary>
		/// 得到对应实体 FromReader
		/// </summary>
        private static M_SitePas GetInfoFromReader(SqlDataReader rdr)
        {
            // Every column is read by name, and string columns are copied through ToString, so a
            // database null becomes an empty string.
            M_SitePas sitePasinfo = new M_SitePas();
            sitePasinfo.P_ID=DataConverter.CLng(rdr["P_ID"].ToString());
            sitePasinfo.S_ID=DataConverter.CLng(rdr["S_ID"].ToString());
            sitePasinfo.SiteIP=rdr["SiteIP"].ToString();
            sitePasinfo.SiteAccount=rdr["SiteAccount"].ToString();
            sitePasinfo.SitePas=rdr["SitePas"].ToString();
            sitePasinfo.addTime=DataConverter.CDate(rdr["addTime"].ToString());
            sitePasinfo.endTime=DataConverter.CDate(rdr["endTime"].ToString());
            sitePasinfo.states=DataConverter.CLng(rdr["states"].ToString());
            sitePasinfo.PasType=DataConverter.CLng(rdr["PasType"].ToString());
            sitePasinfo.Pas=rdr["Pas"].ToString();
             // The reader is closed here, before the caller's using block disposes it, so nothing
             // may read from it after this call.
             rdr.Close();
            rdr.Dispose();
            return sitePasinfo;
        }
        /// <summary>
        /// 得到对应实体 FromDataRowColleciton
        /// </summary>
        private static M_SitePas GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_SitePas sitePasinfo = new M_SitePas();
            // Only the first row is mapped. With zero rows, the object keeps its constructor
            // values.
            if (Rowsinfo.Rows.Count > 0)
            {
                sitePasinfo.P_ID=DataConverter.CLng(Rowsinfo.Rows[0]["P_ID"].ToString());
                sitePasinfo.S_ID=DataConverter.CLng(Rowsinfo.Rows[0]["S_ID"].ToString());
                sitePasinfo.SiteIP=Rowsinfo.Rows[0]["SiteIP"].ToString();
                sitePasinfo.SiteAccount=Rowsinfo.Rows[0]["SiteAccount"].ToString();
                sitePasinfo.SitePas=Rowsinfo.Rows[0]["SitePas"].ToString();
                sitePasinfo.addTime=DataConverter.CDate(Rowsinfo.Rows[0]["addTime"].ToString());
                sitePasinfo.endTime=DataConverter.CDate(Rowsinfo.Rows[0]["endTime"].ToString());
                sitePasinfo.states=DataConverter.CLng(Rowsinfo.Rows[0]["states"].ToString());
                sitePasinfo.PasType=DataConverter.CLng(Rowsinfo.Rows[0]["PasType"].ToString());
                sitePasinfo.Pas=Rowsinfo.Rows[0]["Pas"].ToString();
            }
            return sitePasinfo;
        }
    }
}

/*
 * Stores messages in ZL_CustomerService, each row holding text, a sender, a recipient, a time, a
 * type and a CS_OID. Most calls go to stored procedures named PR_CustomerService_*, and a few use
 * inline SQL. GetInsert, GetUpdate and InsertUpdate all send the ten parameters built by
 * GetParameters, so those procedures must declare each of those names. Lookups by key go through
 * GetInfoFromReader, and list methods return DataTables. GetkefuBybool links this table to
 * ZL_ServiceSeat, turning an admin ID into a seat ID before counting rows.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_CustomerService : ID_CustomerService
    {
        public SD_CustomerService()
        { }

        #region ID_CustomerService 成员

        /// <summary>
        /// 添加对象信息。如果添加成功返回增加项的主键值。添加失败返回0。
        /// </summary>
        /// <returns></returns>
        public int GetInsert(M_CustomerService customerService)
        {
            
            // The output parameter @CS_ID is built on its own and handed to Getprretrun along with
            // the field parameters. Whatever that call returns is converted to int with
            // ObjectToInt32.
            string proc = "PR_CustomerService_GetInsert";
            SqlParameter[] parameters =
				GetParameters(customerService);
            SqlParameter outParam = new SqlParameter("@CS_ID", SqlDbType.Int);
            outParam.Direction = ParameterDirection.Output;

            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proc, parameters, outParam));
        }
        /// <summary>
        /// 查询该客服是否已有会话
        /// </summary>
        /// <param name="id">客服的admin主键ID</param>
        /// <returns></returns>
        public bool GetkefuBybool(int id)
        {
            // The subquery turns the admin ID into the seat's S_ID, and only rows addressed to
            // that seat through CS_Ctouid with CS_Type 0 are counted. If the admin has no seat,
            // the subquery yields NULL, no row matches and the count is 0. The = comparison also
            // requires the subquery to return at most one S_ID, or SQL Server raises an error.
            string sql = "select count(CS_ID) from ZL_CustomerService where CS_Ctouid=(select S_ID from ZL_ServiceSeat where S_AdminID=@id) and CS_Type=0";
            SqlParameter[] parameters =
                {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value =id;
            int count = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            // Any count of zero or less gives false, and any positive count gives true; for
            // example, 3 matching rows returns true.
            if (count <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// 更新对象信息。
        /// </summary>
        /// <returns></returns>
        public bool GetUpdate(M_CustomerService customerService)
        {
            // Sends the same ten parameters as insert, CS_ID included, so the procedure has the
            // row's key. The result is whatever ExecuteProc reports.
            string proc = "PR_CustomerService_GetUpdate";
            SqlParameter[] parameters =
				GetParameters(customerService);
            return SqlHelper.ExecuteProc(proc, parameters);
        }
        /// <summary>
        /// 在线交谈 如果存在更新 不存在添加功能
        /// </summary>
        /// <param name="customerService">参数</param>
        /// <returns></returns>
        public bool InsertUpdate(M_CustomerService customerService)
        {
            // The choice between inserting and updating is made inside the stored procedure; this
            // method only forwards every field.
            string proc = "PR_CustomerService_InsertUpdate";
            SqlParameter[] parameters =
				GetParameters(customerService);
            return SqlHelper.ExecuteProc(proc, parameters);
        }


        /// <summary>
        /// 删除对象信息。
        /// </summary>
        /// <returns></returns>
        public bool GetDelete(int CustomerServiceID)
        {
            string proc = "PR_CustomerService_GetDelete";
            SqlParameter[] parameters = {
					new SqlParameter("@CS_ID", SqlDbType.Int,4)			};
            parameters[0].Value = CustomerServiceID;
            return SqlHelper.ExecuteProc(proc, parameters);
        }

        /// <summary>
        /// 按条件删除对象信息。
        /// </summary>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            // The condition is sent as one NVarChar(500) string parameter. SqlClient cuts longer
            // input strings to the parameter's Size, so anything past 500 characters does not
            // reach the procedure.
            string proc = "PR_CustomerService_Delete_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(proc, parameters);
        }

        /// <summary>
        /// 得到对象实体
        /// </summary>
        /// <param name="CustomerServiceID"></param>
        /// <returns></returns>
        public M_CustomerService GetSelect(int CustomerServiceID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CS_ID", SqlDbType.Int,4)			};
            parameters[0].Value = CustomerServiceID;
            // The row comes from a stored procedure rather than inline SQL. An unknown CS_ID
            // yields a new, unfilled M_CustomerService, not null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_CustomerService_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_CustomerService();
                }
            }
        }


        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // Forwards three strings, a where clause, a select list and an order-by expression,
            // sized 500, 500 and 250. How they are combined into a query is decided by the
            // procedure.
            string proc = "PR_CustomerService_Select_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
                  };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, parameters);
        }
        /// <summary>
        /// 得到不同客服ID的用户ID
        /// </summary>
        /// <returns></returns>
        public DataTable DISTINCTWhere()
        {
            // Lists each distinct CS_OID once, in a single column, with no filter and no order.
            string sql = "SELECT DISTINCT(CS_OID)  from ZL_CustomerService";
           return  SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// 选择单个用户的客户消息
        /// </summary>
        /// <param name="CS_OID"></param>
        /// <returns></returns>
        public DataTable Sel_CSOID(int CS_OID)
        {
            // Returns all rows for one CS_OID in no set order, with the value sent as a typed Int
            // parameter.
            string sql = "SELECT *  from ZL_CustomerService where CS_OID=@CS_OID";
            SqlParameter[] parameters = {
                                       new SqlParameter("@CS_OID",SqlDbType.Int,4)
                                   };
            parameters[0].Value = CS_OID;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }


        #endregion

        #region 辅助函数
        public DataTable Select_All()
        {
            // Fetches every row through the stored procedure; null is passed because it takes no
            // parameters.
            string proc = "PR_CustomerService_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, null);

        }
        #endregion

        #region 私有函数
        /// <summary>
        /// The Value lines below go by array position, while the procedures receiving the array
        /// match by name, so the ten entries and their assignments must stay in step. CS_Context
        /// allows up to 4000 characters and CS_Remrk up to 500.
        /// </summary>
        private static SqlParameter[] GetParameters(M_CustomerService CustomerServiceinfo)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CS_ID", SqlDbType.Int,4),
					new SqlParameter("@CS_Context", SqlDbType.NVarChar,4000),
					new SqlParameter("@CS_SendID", SqlDbType.Int,4),
					new SqlParameter("@CS_SendName", SqlDbType.NVarChar,50),
					new SqlParameter("@CS_Ctouid", SqlDbType.Int,4),
					new SqlParameter("@CS_CtoName", SqlDbType.NVarChar,50),
					new SqlParameter("@CS_AddTime", SqlDbType.DateTime,8),
                    new SqlParameter("@CS_Type", SqlDbType.Int, 4),
                    new SqlParameter("@CS_OID", SqlDbType.Int, 4),
                    new SqlParameter("@CS_Remrk", SqlDbType.NVarChar, 500)
                  };
            parameters[0].Value = CustomerServiceinfo.CS_ID;
            parameters[1].Value = CustomerServiceinfo.CS_Context;
            parameters[2].Value = CustomerServiceinfo.CS_SendID;
            parameters[3].Value = CustomerServiceinfo.CS_SendName;
            parameters[4].Value = CustomerServiceinfo.CS_Ctouid;
            parameters[5].Value = CustomerServiceinfo.CS_CtoName;
            parameters[6].Value = CustomerServiceinfo.CS_AddTime;
            parameters[7].Value = CustomerServiceinfo.CS_Type;
            parameters[8].Value = CustomerServiceinfo.CS_OID;
            parameters[9].Value = CustomerServiceinfo.CS_Remrk;
            return parameters;
        }

        /// <summary>
        /// Copies the current reader row into a new model. Integer and date columns go through
        /// DataConverter from their string form, and text columns use ToString, so NULL text
        /// becomes an empty string. The reader is closed and disposed here, so the caller cannot
        /// read further rows from it.
        /// </summary>
        private static M_CustomerService GetInfoFromReader(SqlDataReader rdr)
        {
            M_CustomerService CustomerServiceinfo = new M_CustomerService();
            CustomerServiceinfo.CS_ID = DataConverter.CLng(rdr["CS_ID"].ToString());
            CustomerServiceinfo.CS_Context = rdr["CS_Context"].ToString();
            CustomerServiceinfo.CS_SendID = DataConverter.CLng(rdr["CS_SendID"].ToString());
            CustomerServiceinfo.CS_SendName = rdr["CS_SendName"].ToString();
            CustomerServiceinfo.CS_Ctouid = DataConverter.CLng(rdr["CS_Ctouid"].ToString());
            CustomerServiceinfo.CS_CtoName = rdr["CS_CtoName"].ToString();
            CustomerServiceinfo.CS_AddTime = DataConverter.CDate(rdr["CS_AddTime"].ToString());
            CustomerServiceinfo.CS_Type = DataConverter.CLng(rdr["CS_Type"].ToString());
            CustomerServiceinfo.CS_OID = DataConverter.CLng(rdr["CS_OID"].ToString());
            CustomerServiceinfo.CS_Remrk = rdr["CS_Remrk"].ToString();
            rdr.Close();
            rdr.Dispose();
            return CustomerServiceinfo;
        }

        /// <summary>
        /// Maps only the first row of the table. An empty table returns a model with no fields set.
        /// </summary>
        private static M_CustomerService GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_CustomerService CustomerServiceinfo = new M_CustomerService();
            if (Rowsinfo.Rows.Count > 0)
            {
                CustomerServiceinfo.CS_ID = DataConverter.CLng(Rowsinfo.Rows[0]["CS_ID"].ToString());
                CustomerServiceinfo.CS_Context = Rowsinfo.Rows[0]["CS_Context"].ToString();
                CustomerServiceinfo.CS_SendID = DataConverter.CLng(Rowsinfo.Rows[0]["CS_SendID"].ToString());
                CustomerServiceinfo.CS_SendName = Rowsinfo.Rows[0]["CS_SendName"].ToString();
                CustomerServiceinfo.CS_Ctouid = DataConverter.CLng(Rowsinfo.Rows[0]["CS_Ctouid"].ToString());
                CustomerServiceinfo.CS_CtoName = Rowsinfo.Rows[0]["CS_CtoName"].ToString();
                CustomerServiceinfo.CS_AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["CS_AddTime"].ToString());
                CustomerServiceinfo.CS_Type = DataConverter.CLng(Rowsinfo.Rows[0]["CS_Type"].ToString());
                CustomerServiceinfo.CS_OID = DataConverter.CLng(Rowsinfo.Rows[0]["CS_OID"].ToString());
                CustomerServiceinfo.CS_Remrk = Rowsinfo.Rows[0]["CS_Remrk"].ToString();
            }
            return CustomerServiceinfo;
        }
        #endregion
    }
}

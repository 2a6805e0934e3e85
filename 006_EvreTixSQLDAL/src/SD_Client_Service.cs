/*
 * Maps M_Client_Service records to and from SQL Server for the ID_Client_Service interface. Writes
 * go through GetParameters, which turns a model into a fixed 15-element parameter array that the
 * insert, update and insert-or-update stored procedures all share. Reads either fetch one row by
 * Flow through a data reader and copy it into a new model with GetInfoFromReader, or return whole
 * DataTables from stored procedures. Every database call goes through the static SqlHelper, and
 * the class keeps no fields, so calls do not depend on each other.
 */
using System;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层Client_Service的操作类.
    /// </summary>
    public class SD_Client_Service : ID_Client_Service
    {
        public SD_Client_Service()
        {
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Client_Service clientService)
        {
			string procName="PR_Client_Service_GetInsert";
			SqlParameter[] parameters = GetParameters(clientService);
			// @Flow is declared as an output Int parameter and handed to Getprretrun separately
			// from the input array built by GetParameters; whatever that call returns is converted
			// by SqlHelper.ObjectToInt32 and becomes the method's result.
			SqlParameter prm_return = new SqlParameter("@Flow",SqlDbType.Int);
			prm_return.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(procName, parameters,prm_return));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Client_Service clientService)
        {
            // The update procedure receives the same 15 parameters as the insert, so the model
            // should carry the Flow of an existing row and a value for every column; the result is
            // the boolean ExecuteProc reports.
            string procName = "PR_Client_Service_GetUpdate";
            SqlParameter[] parameters = GetParameters(clientService);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 按条件采集表更新一条数据
        /// </summary>
        public bool InsertUpdate(M_Client_Service clientService)
        {
            // Same parameter set again, sent to a third procedure; which of insert or update
            // happens for a given model is decided inside PR_Client_Service_InsertUpdate, not
            // here.
            string procName = "PR_Client_Service_InsertUpdate";
            SqlParameter[] parameters = GetParameters(clientService);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int Client_ServiceID)
        {
            // Unlike the other writes, this delete is inline SQL text run through ExecuteSql
            // rather than a stored procedure; the id is bound to @Flow, so an argument of 42
            // removes the ZL_Client_Service row whose Flow is 42.
            string procName = "DELETE FROM ZL_Client_Service WHERE Flow=@Flow";
            SqlParameter[] parameters = { new SqlParameter("@Flow", SqlDbType.Int, 4) };
            parameters[0].Value = Client_ServiceID;
            return SqlHelper.ExecuteSql(procName, parameters);
        }

        /// <summary>
        /// 按条件删除一条纪录
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string procName = "PR_Client_Service_Delete_Where";
            // The caller's condition text is passed as one NVarChar value of declared size 500
            // named @WhereCondition; how it is applied is up to the stored procedure.
            SqlParameter[] parameters = { new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500) };
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Client_Service GetSelect(int Client_ServiceID)
        {
            SqlParameter[] parameters = { new SqlParameter("@Flow", SqlDbType.Int, 4) };
            parameters[0].Value = Client_ServiceID;

            // The reader lives inside this using block, so it is released whichever branch
            // returns.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Client_Service_GetSelect", parameters))
            {
                // Only the first row is read; if the procedure yields none, a model from the
                // parameterless constructor is returned instead of null, so callers cannot test
                // for null to detect a missing record.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Client_Service();
				}
            }
        }
        /// <summary>
        ///执行按条件查询
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string procName = "PR_Client_Service_Select_Where";
            // The where, select and order-by text go to the procedure as @WhereCondition,
            // @SelectCondition and @OrderByExpression, declared as NVarChar 500, 500 and 250, and
            // the whole result comes back as a DataTable.
            SqlParameter[] parameters = {   new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                                            new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
                                            new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }
        /// <summary>
        /// 返回所有
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string procName = "PR_Client_Service_Select_All";
            // No parameters are sent; the null is cast so that it is typed as a SqlParameter
            // array.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, (SqlParameter[])null);
        }
        /// <summary>
        /// 参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_Client_Service Client_Serviceinfo)
        {
            // Positions matter: each index here is filled by the same index in the assignments
            // that follow, so adding or reordering a column means changing both lists; for example
            // index 7 is @ServiceTime and receives the model's ServiceTime.
            SqlParameter[] sqlParams = {
										
					new SqlParameter("@Flow", SqlDbType.Int,4),
					new SqlParameter("@ServiceTitle", SqlDbType.NVarChar,50),
					new SqlParameter("@SelectClient", SqlDbType.NVarChar,50),
					new SqlParameter("@ContacterList", SqlDbType.NVarChar,50),
					new SqlParameter("@Processor", SqlDbType.NVarChar,50),
					new SqlParameter("@ServiceType", SqlDbType.NVarChar,50),
					new SqlParameter("@ServiceMode", SqlDbType.NVarChar,50),
					new SqlParameter("@ServiceTime", SqlDbType.DateTime,8),
					new SqlParameter("@TakeTime", SqlDbType.NVarChar,50),
					new SqlParameter("@Point", SqlDbType.NVarChar,50),
					new SqlParameter("@ServiceContent", SqlDbType.NVarChar,50),
					new SqlParameter("@ServiceResult", SqlDbType.NVarChar,50),
					new SqlParameter("@Feedback", SqlDbType.NVarChar,50),
					new SqlParameter("@Remark", SqlDbType.NVarChar,100),
					new SqlParameter("@Add_date", SqlDbType.DateTime,8)};
            sqlParams[0].Value = Client_Serviceinfo.Flow;
            sqlParams[1].Value = Client_Serviceinfo.ServiceTitle;
            sqlParams[2].Value = Client_Serviceinfo.SelectClient;
            sqlParams[3].Value = Client_Serviceinfo.ContacterList;
            sqlParams[4].Value = Client_Serviceinfo.Processor;
            sqlParams[5].Value = Client_Serviceinfo.ServiceType;
            sqlParams[6].Value = Client_Serviceinfo.ServiceMode;
            sqlParams[7].Value = Client_Serviceinfo.ServiceTime;
            sqlParams[8].Value = Client_Serviceinfo.TakeTime;
            sqlParams[9].Value = Client_Serviceinfo.Point;
            sqlParams[10].Value = Client_Serviceinfo.ServiceContent;
            sqlParams[11].Value = Client_Serviceinfo.ServiceResult;
            sqlParams[12].Value = Client_Serviceinfo.Feedback;
            sqlParams[13].Value = Client_Serviceinfo.Remark;
            sqlParams[14].Value = Client_Serviceinfo.Add_date;
            return sqlParams;
        }

        /// <summary>
        /// 从SqlDataReader中读取M_Client_Service对象的所有属性的值.
        /// </summary>
        private static M_Client_Service GetInfoFromReader(SqlDataReader rdr)
        {
            M_Client_Service model=new M_Client_Service();
            // Columns are read by name from the reader's current row; each value is turned into a
            // string first, and a database NULL becomes an empty string through DBNull's ToString,
            // which is what DataConverter.CLng and CDate then receive.
            model.Flow=DataConverter.CLng(rdr["Flow"].ToString());
            model.ServiceTitle=rdr["ServiceTitle"].ToString();
            model.SelectClient=rdr["SelectClient"].ToString();
            model.ContacterList=rdr["ContacterList"].ToString();
            model.Processor=rdr["Processor"].ToString();
            model.ServiceType=rdr["ServiceType"].ToString();
            model.ServiceMode=rdr["ServiceMode"].ToString();
            model.ServiceTime=DataConverter.CDate(rdr["ServiceTime"].ToString());
            model.TakeTime=rdr["TakeTime"].ToString();
            model.Point=rdr["Point"].ToString();
            model.ServiceContent=rdr["ServiceContent"].ToString();
            model.ServiceResult=rdr["ServiceResult"].ToString();
            model.Feedback=rdr["Feedback"].ToString();
            model.Remark=rdr["Remark"].ToString();
            model.Add_date=DataConverter.CDate(rdr["Add_date"].ToString());
		    // The reader is closed before returning, so no further rows can be read from it after
		    // this call; the caller's using block disposes it again.
		    rdr.Close();
			rdr.Dispose();
			return model;
        }
       /// <summary>
        /// 从一个DataTable中读取M_Client_Service对象的所有属性的值.
        /// </summary>
        /// <remarks>
        /// 只用于从DataTable中读取一条数据
        /// 当使用类似：Select * FROM [dbo].[ZL_Client_Service] 语句的时候，
        /// 可能会产生性能问题。建议使用如下语句，
        /// Select 列1, 列2, … FROM [dbo].[ZL_Client_Service]
        /// 本函数只检测表格的结构，而不会去检查具体列是否存在.
        /// </remarks>
        private static M_Client_Service GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Client_Service model=new M_Client_Service();
            // Only Rows[0] is copied; an empty table gives back a model from the parameterless
            // constructor with nothing assigned.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.Flow=DataConverter.CLng(Rowsinfo.Rows[0]["Flow"].ToString());
                model.ServiceTitle=Rowsinfo.Rows[0]["ServiceTitle"].ToString();
                model.SelectClient=Rowsinfo.Rows[0]["SelectClient"].ToString();
                model.ContacterList=Rowsinfo.Rows[0]["ContacterList"].ToString();
                model.Processor=Rowsinfo.Rows[0]["Processor"].ToString();
                model.ServiceType=Rowsinfo.Rows[0]["ServiceType"].ToString();
                model.ServiceMode=Rowsinfo.Rows[0]["ServiceMode"].ToString();
                model.ServiceTime=DataConverter.CDate(Rowsinfo.Rows[0]["ServiceTime"].ToString());
                model.TakeTime=Rowsinfo.Rows[0]["TakeTime"].ToString();
                model.Point=Rowsinfo.Rows[0]["Point"].ToString();
                model.ServiceContent=Rowsinfo.Rows[0]["ServiceContent"].ToString();
                model.ServiceResult=Rowsinfo.Rows[0]["ServiceResult"].ToString();
                model.Feedback=Rowsinfo.Rows[0]["Feedback"].ToString();
                model.Remark=Rowsinfo.Rows[0]["Remark"].ToString();
                model.Add_date=DataConverter.CDate(Rowsinfo.Rows[0]["Add_date"].ToString());
				
			}
			return model;
        }
    }
}

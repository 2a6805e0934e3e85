/*
 * Manages ZL_AuditingState rows, each with a stateCode, stateName and stateType. The two read
 * methods return DataTables through SqlHelper.ExecuteTable. Delete, modify and add run through
 * ExecuteNonQuery and return its count of affected rows. Delete and modify each have two
 * overloads, one taking an M_AuditingState and one taking raw values, and each pair shares the
 * same SQL text.
 */
using System;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    public class SD_AuditingState : ID_AuditingState
    {

        #region 审核状态管理

        /// <summary>
        /// 获取所有审核状态并绑定
        /// </summary>
        /// <returns></returns>
        public DataTable GetAuditingStateAll()
        {
            // The catch uses a bare throw, which keeps the original stack trace, so callers see
            // ExecuteTable's exception unchanged.
            try
            {
                string strSql = "select * from ZL_AuditingState";
                return SqlHelper.ExecuteTable(CommandType.Text, strSql);
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// 绑定状态名(催办设置)
        /// </summary>
        /// <returns></returns>
        public DataTable GetStateCode()
        {
            // Returns one row per distinct stateCode even when several rows share a code.
            string strSql = "select distinct(stateCode) from ZL_AuditingState";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <summary>
        /// 删除审核状态
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public int DelAuditingStateByStateCode(string stateCode)
        {
            // Convert.ToInt32 runs before concatenation, so only integer text reaches the SQL. For
            // "12" the statement becomes "... where stateCode=12". Non-numeric text throws
            // FormatException and null becomes 0. Every row with that code is deleted.
            string strSql = "delete from ZL_AuditingState where stateCode=" + Convert.ToInt32(stateCode);
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
        }

        /// <summary>
        /// 删除审核状态
        /// </summary>
        /// <param name="auditingState"></param>
        /// <returns></returns>
        public int DelAuditingStateByStateCode(M_AuditingState auditingState)
        {
            // Same deletion with the code bound as a parameter, whose SQL type SqlParameter infers
            // from the StateCode value.
            string strSql = "delete from ZL_AuditingState where stateCode=@stateCode";
            SqlParameter[] param ={
                                  new SqlParameter("@stateCode",auditingState.StateCode)
                              };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, param);
        }

        /// <summary>
        /// 修改审核状态
        /// </summary>
        /// <param name="auditingState"></param>
        /// <returns></returns>
        public int ModifyAuditingStateByStateCode(M_AuditingState auditingState)
        {
            // Every row sharing the stateCode is updated; a count of 0 means no row had that code.
            string strSql = "update ZL_AuditingState set stateName=@stateName,stateType=@stateType where stateCode=@stateCode";

            SqlParameter[] param ={
                                  new SqlParameter("@stateName",auditingState.StateName),
                                  new SqlParameter("@stateType",auditingState.StateType),
                                  new SqlParameter("@stateCode",auditingState.StateCode)
                              };

            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, param);
        }

        /// <summary>
        /// 修改审核状态
        /// </summary>
        /// <param name="stateName"></param>
        /// <param name="stateType"></param>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public int ModifyAuditingStateByStateCode(string stateName, string stateType, string stateCode)
        {
            // All three values are sent as strings, so stateCode is compared as the text the
            // caller passes.
            string strSql = "update ZL_AuditingState set stateName=@stateName,stateType=@stateType where stateCode=@stateCode";

            SqlParameter[] param ={
                                  new SqlParameter("@stateName",stateName),
                                  new SqlParameter("@stateType",stateType),
                                  new SqlParameter("@stateCode",stateCode)
                              };

            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, param);
        }

        /// <summary>
        /// 增加AuditingState
        /// </summary>
        /// <param name="auditingstate"></param>
        /// <returns></returns>
        public int AddAudtingState(M_AuditingState auditingstate)
        {
            // No existence check is made first, so whether a duplicate stateCode is accepted
            // depends on the table's own constraints.
            string strSql = "insert into ZL_AuditingState(stateCode,stateName,stateType) values(@stateCode,@stateName,@stateType)";

            SqlParameter[] param ={
                                  new SqlParameter("@stateCode",auditingstate.StateCode),
                                  new SqlParameter("@stateName",auditingstate.StateName),
                                  new SqlParameter("@stateType",auditingstate.StateType)
                              };
          // A successful insert affects one row, so the returned count is 1.
          return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, param);
        }
        #endregion

    }
}

/*
 * Declares the contract for M_UserRoom records. It adds paging, raw-SQL reads that take
 * SqlParameter arguments, and user and node lookups that return DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_UserRoom
    {
        int GetInsert(M_UserRoom userroom);
        bool GetUpdate(M_UserRoom userroom);
        bool DeleteByGroupID(int id);
        M_UserRoom GetSelect(int id);
        /// <summary>
        /// sumPage is an out parameter, so every implementation must assign it before returning,
        /// and callers receive it alongside the list.
        /// </summary>
        List<M_UserRoom> GetSelectAll(int page, int pageSize, out int sumPage, string selectTableName, string andWhere, string order);
        /// <summary>
        /// params lets callers pass zero or more SqlParameter values directly instead of building
        /// an array.
        /// </summary>
        M_UserRoom GetSelectBySqlParams(string sql, params SqlParameter[] param);
        List<M_UserRoom> GetSelectList(string sql, params SqlParameter[] param);
        List<M_UserRoom> GetSelectListAll();
        DataTable Select_All();
        DataTable SelectAllByids(int uid);
        /// <summary>
        /// msg is an out parameter, so implementations must assign it on every path that returns.
        /// </summary>
        int addId(int uid,int roomid,out string msg);
        /// <summary>
        /// Also takes its parameters as params SqlParameter[], the same as the two raw-SQL reads
        /// above.
        /// </summary>
        DataTable GetSelectTableBySql(string sql, params SqlParameter[] param);
        DataTable SelectNodeOneAll();
        DataTable SelectNodeTwoByOneId(int id);
        DataTable GetuserTbUserBaseByid(int id);
        DataTable GetuserTbUserBase(string names);
    }
}

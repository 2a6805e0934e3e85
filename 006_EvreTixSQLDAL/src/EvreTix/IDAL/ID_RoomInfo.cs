/*
 * Declares room-info data access: record-level writes and lookups, a paged typed listing,
 * caller-supplied SQL with SqlParameter arrays returning a model, list or DataTable, and a delete
 * keyed by room and user together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomInfo
    {
        int GetInsert(M_RoomInfo roominfo);
        bool GetUpdate(M_RoomInfo roominfo);
        bool DeleteByGroupID(int ID);
        M_RoomInfo GetSelect(int ID);
        /// <summary>
        /// sumPage is an out parameter that the implementation must assign. andWhere and order are
        /// passed as text alongside page and pageSize.
        /// </summary>
        List<M_RoomInfo> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order);
        M_RoomInfo GetSelectBySqlParams(string sql, SqlParameter[] param);
        List<M_RoomInfo> GetSelectList(string sql, SqlParameter[] param);
        DataTable Select_All();
        DataTable GetSelectTableBySql(string sql, SqlParameter[] param);
        /// <summary>
        /// Needs both the room id and the user id, unlike DeleteByGroupID, which takes a single id.
        /// </summary>
        bool DeleteByOnlineUser(int RoomInfoID, int UserID);
    }
}

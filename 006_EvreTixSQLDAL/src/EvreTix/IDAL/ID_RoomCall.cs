/*
 * Declares room-call data access: an int-returning insert, bool update and delete, and a lookup by
 * id. It also runs caller-supplied SQL with a SqlParameter array, returning one model or a
 * DataTable, and has a time-based DataTable query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomCall
    {
        int GetInsert(EvreTix.Model.M_RoomCall roomcall);
        bool GetUpdate(EvreTix.Model.M_RoomCall roomcall);
        bool DeleteByGroupID(int id);
        EvreTix.Model.M_RoomCall GetSelect(int id);
        EvreTix.Model.M_RoomCall GetSelectBySqlParams(string sql, System.Data.SqlClient.SqlParameter[] param);
        System.Data.DataTable Select_All();
        /// <summary>
        /// Filters by an int ticks value passed in by the caller.
        /// </summary>
        System.Data.DataTable GetDataTableByDataTimeNow(int ticks);
        System.Data.DataTable GetSelectTableBySql(string sql, System.Data.SqlClient.SqlParameter[] param);
    }
}

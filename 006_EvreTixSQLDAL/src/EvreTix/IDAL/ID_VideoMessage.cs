/*
 * Declares the contract for M_VideoMessage records, including raw-SQL reads and two room-scoped
 * list queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoMessage
    {
        int GetInsert(M_VideoMessage videomessage);
        bool GetUpdate(M_VideoMessage videomessage);
        /// <summary>
        /// param is a plain SqlParameter[] rather than params, so callers must build and pass an
        /// array themselves.
        /// </summary>
        DataTable GetSelectTableBySql(string sql, SqlParameter[] param);
        bool DeleteByGroupID(int id);
        M_VideoMessage GetSelect(int id);
        M_VideoMessage GetSelectBySqlParams(string sql, SqlParameter[] param);
        DataTable Select_All();
        /// <summary>
        /// GetSelectByRoomId has two overloads that differ only in the middle argument: a DateTime
        /// date here and an int id on the next line.
        /// </summary>
        List<M_VideoMessage> GetSelectByRoomId(int roomid,DateTime date,int userid);
        List<M_VideoMessage> GetSelectByRoomId(int roomid, int id,int userid);
    }
}

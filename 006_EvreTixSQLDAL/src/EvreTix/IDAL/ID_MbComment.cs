/*
 * Provides access to M_MbComment records: insert, update, delete and read by id, a read-flag
 * update per user and type, and listings filtered by TipId, user and type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MbComment
    {
        int GetInsert(M_MbComment mbcomment);
        bool GetUpdate(M_MbComment mbcomment);
        bool UpdateIsRead(int userid, int isRead,int type);
        bool DeleteByGroupID(int ID);
        M_MbComment GetSelect(int ID);
        DataTable Select_All();
        DataTable GetSelectByTopid(int TipId,int UserId,int type);
        DataTable GetSelectByUserAndType(int userid,int type,int isReader);
    }
}

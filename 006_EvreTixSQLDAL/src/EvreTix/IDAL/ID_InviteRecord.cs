/*
 * Provides access to M_InviteRecord records: insert, update, delete, and reads by id, by
 * RecommUserId or by user id, plus per-user counts and flag updates for validation and reset.
 * GetSelecByResetAndUser has two overloads, the second adding a Vali filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_InviteRecord
    {
        int GetInsert(EvreTix.Model.M_InviteRecord inviterecord);
        bool GetUpdate(EvreTix.Model.M_InviteRecord inviterecord);
        bool GetUpdateVali(int isVali,int id);
        bool GetUpdateSet(int userid, int reset);
        bool DeleteByGroupID(int id);
        int GetCountNum(int userId);
        int GetCountIsVal(int userId);
        EvreTix.Model.M_InviteRecord GetSelect(int id);
        EvreTix.Model.M_InviteRecord GetSelByRuid(int RecommUserId);
        DataTable GetSelectByUserid(int userId);
        DataTable Select_All();
        DataTable GetSelecByResetAndUser(int isReset, int userId);
        DataTable GetSelecByResetAndUser(int isReset, int userId,int Vali);
    }
}

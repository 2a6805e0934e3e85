/*
 * Declares the contract for M_VideoUserFriend records, plus two DataTable queries keyed by UserID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoUserFriend
    {
        int GetInsert(M_VideoUserFriend videouserfriend);
        bool GetUpdate(M_VideoUserFriend videouserfriend);
        bool DeleteByGroupID(int ID);
        M_VideoUserFriend GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectFriend(int UserID);
        DataTable SelectMSR(int UserID);
    }
}

/*
 * Declares insert, update, delete and fetch for M_Zone_State records keyed by an int MID, plus two
 * DataTable queries.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_State
    {
        int GetInsert(EvreTix.Model.M_Zone_State zoneState);
        bool GetUpdate(EvreTix.Model.M_Zone_State zoneState);
        bool DeleteByGroupID(int MID);
        EvreTix.Model.M_Zone_State GetSelect(int MID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}

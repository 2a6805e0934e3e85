/*
 * Declares settlement-info data access: an int-returning insert, bool update and delete, a lookup
 * by id, and DataTables for all rows or for one int search value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SettlementInfoList
    {
        int GetInsert(M_SettlementInfoList settlementinfolist);
        bool GetUpdate(M_SettlementInfoList settlementinfolist);
        bool DeleteByGroupID(int id);
        M_SettlementInfoList GetSelect(int id);
        DataTable Select_All();
        DataTable SelectBysearch(int search);
    }
}

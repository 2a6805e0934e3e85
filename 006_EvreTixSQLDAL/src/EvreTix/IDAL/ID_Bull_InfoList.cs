/*
 * Declares the data-access contract for M_Bull_InfoList: model-based writes, int-keyed reads and
 * deletes, and a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_InfoList
    {
        int GetInsert(M_Bull_InfoList bullinfolist);
        bool GetUpdate(M_Bull_InfoList bullinfolist);
        bool DeleteByGroupID(int id);
        M_Bull_InfoList GetSelect(int id);
        DataTable Select_All();
    }
}

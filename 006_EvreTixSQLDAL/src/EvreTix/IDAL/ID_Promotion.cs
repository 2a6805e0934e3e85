/*
 * Declares five promotion operations: an int-returning insert, bool update and delete, a lookup by
 * int id returning M_Promotion, and a full DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Promotion
    {
        int GetInsert(M_Promotion promotion);
        bool GetUpdate(M_Promotion promotion);
        bool DeleteByGroupID(int id);
        M_Promotion GetSelect(int id);
        DataTable Select_All();
    }
}

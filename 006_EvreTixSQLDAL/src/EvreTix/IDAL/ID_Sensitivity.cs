/*
 * Declares sensitivity-record data access: an int-returning insert, bool update and delete, a
 * lookup by int id, and a full DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Sensitivity
    {
        int GetInsert(M_Sensitivity sensitivity);
        bool GetUpdate(M_Sensitivity sensitivity);
        bool DeleteByGroupID(int id);
        M_Sensitivity GetSelect(int id);
        DataTable Select_All();
    }
}

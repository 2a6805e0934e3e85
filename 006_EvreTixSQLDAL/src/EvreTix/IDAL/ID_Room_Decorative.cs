/*
 * Declares room-decoration data access: an int-returning insert, bool update and delete, a lookup
 * by int ID, and a full DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Room_Decorative
    {
        int GetInsert(M_Room_Decorative roomdecorative);
        bool GetUpdate(M_Room_Decorative roomdecorative);
        bool DeleteByGroupID(int ID);
        M_Room_Decorative GetSelect(int ID);
        DataTable Select_All();
    }
}

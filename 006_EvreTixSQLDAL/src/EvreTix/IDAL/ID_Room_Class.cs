/*
 * Declares room-class data access: an int-returning insert, bool update and delete, a lookup by
 * int id, and a full DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Room_Class
    {
        int GetInsert(M_Room_Class roomclass);
        bool GetUpdate(M_Room_Class roomclass);
        bool DeleteByGroupID(int id);
        M_Room_Class GetSelect(int id);
        DataTable Select_All();
    }
}

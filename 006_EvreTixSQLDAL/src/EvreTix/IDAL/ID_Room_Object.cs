/*
 * Declares room-object data access: an int-returning insert, bool update and delete, a lookup by
 * int ID returning M_Room_Object, and a full DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Room_Object
    {
        int GetInsert(EvreTix.Model.M_Room_Object roomobject);
        bool GetUpdate(EvreTix.Model.M_Room_Object roomobject);
        bool DeleteByGroupID(int ID);
        EvreTix.Model.M_Room_Object GetSelect(int ID);
        DataTable Select_All();
    }
}

/*
 * Provides access to M_Papers_User records, where GetSelectByM_Pu takes a model instance as its
 * search key and GetSelect_All returns a typed list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Papers_User
    {
        M_Papers_User GetSelectByM_Pu(M_Papers_User mpu);
        List<M_Papers_User> GetSelect_All();
        int GetInsert(M_Papers_User mpu);
        bool GetUpdate(M_Papers_User mpu);
        bool GetDelete(int id);
    }
}

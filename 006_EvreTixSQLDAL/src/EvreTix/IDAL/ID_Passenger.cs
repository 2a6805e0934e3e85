/*
 * Provides access to M_Passenger records with typed List results; GetSelectByName combines a user
 * id, a name and an int type, while GetSelectByOrderIDUserID takes a single string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Passenger
    {
        int GetInsert(M_Passenger pass);
        bool GetUpdate(M_Passenger pass);
        bool GetDelete(int id);
        M_Passenger GetSelectById(int id);
        List<M_Passenger> GetSelectAll();
        List<M_Passenger> GetSelectByUserID(int userId);
        M_Passenger GetSelectByName(int userId, String name, int type);
        List<M_Passenger> GetSelectByOrderIDUserID(String panss);
    }
}

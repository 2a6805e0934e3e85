/*
 * Provides access to M_MbTheme records, read by int id or by theme text. GetUpdate is overloaded
 * to take a whole model or an id with an int value, beside a separate GetUpdateNum, and listings
 * run by condition and order strings, by counts and flags, or by city.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MbTheme
    {
        int GetInsert(EvreTix.Model.M_MbTheme mbtheme);
        bool GetUpdate(EvreTix.Model.M_MbTheme mbtheme);
        bool GetUpdate(int id, int val);
        bool GetUpdateNum(int id, int num);
        bool DeleteByGroupID(int Id);
        EvreTix.Model.M_MbTheme GetSelect(int Id);
        EvreTix.Model.M_MbTheme GetSelect(string themeCon);
        System.Data.DataTable Select_All();
        System.Data.DataTable Select_con(string where_con, string order_con);
        System.Data.DataTable SelectOrderAtten(int count, int Hot, int Recommon);
        System.Data.DataTable SelectCity(string Cityname, int num);
    }
}

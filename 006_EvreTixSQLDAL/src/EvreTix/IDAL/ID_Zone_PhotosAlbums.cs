/*
 * Declares data access for M_Zone_PhotosAlbums records; GetInsert returns Int32, the same type as
 * the int results elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_PhotosAlbums
    {
        Int32 GetInsert(M_Zone_PhotosAlbums zonephotosalbums);
        bool GetUpdate(M_Zone_PhotosAlbums zonephotosalbums);
        bool DeleteByGroupID(int ID);
        M_Zone_PhotosAlbums GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select,string where,string order);
    }
}

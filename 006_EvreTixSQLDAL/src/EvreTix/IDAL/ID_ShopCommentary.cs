/*
 * Contract for shop commentary. Reads return DataTables, either all rows or rows filtered by type
 * plus an id, or one model by id. Writes report a bool. Two mapping members are also public:
 * Getbyread turns a SqlDataReader into a model, and GetbyModel turns a model into a SqlParameter
 * array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ShopCommentary
    {
        DataTable GetShopCommentary();
        /// <summary>
        /// Overload of GetShopCommentary that filters by type and Comid.
        /// GetShopCommentaryByTypeAndID has the same (int, int) shape under a different name.
        /// </summary>
        DataTable GetShopCommentary(int type, int Comid);
        M_ShopCommentary GetShopCommentarybyid(int id);
        bool UpdateShopCommentary(M_ShopCommentary sinfo);
        bool AddShopCommentary(M_ShopCommentary sinfo);
        bool DelShopCommentary(int id);
        M_ShopCommentary Getbyread(SqlDataReader info);
        SqlParameter[] GetbyModel(M_ShopCommentary info);
        DataTable GetShopCommentaryByTypeAndID(int type, int Byid);
    }
}

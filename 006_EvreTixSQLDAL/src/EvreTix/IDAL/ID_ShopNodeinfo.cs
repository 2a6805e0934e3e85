/*
 * Declares shop-node access: a full DataTable, lookup by id, and bool update, add and delete. It
 * also has two public mappers, one from a SqlDataReader to a model and one from a model to a
 * SqlParameter array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ShopNodeinfo
    {
        DataTable GetShopNodeinfo();
        M_ShopNodeinfo GetShopNodebyid(int id);
        bool UpdateShopNode(M_ShopNodeinfo sinfo);
        bool AddshopNode(M_ShopNodeinfo sinfo);
        bool DelshopNode(int id);
        M_ShopNodeinfo GetInfoFromReader(SqlDataReader rdr);
        SqlParameter[] GetinfobyModel(M_ShopNodeinfo info);
    }
}

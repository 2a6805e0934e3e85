/*
 * Declares promotion data access with bool results for add, delete, update and column add, plus
 * typed and DataTable reads by id, user id or search text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Promotions
    {
        bool Add(M_Promotions m_Promotions);
        bool DeleteByID(int PromotionsId);
        bool Update(M_Promotions m_Promotions);
        DataTable GetPromotionsAll();
        DataTable PromotionsSearch(string key);
        /// <summary>
        /// Overload of PromotionsSearch that takes separate select, where and order strings; a call
        /// with one string argument binds to the key overload above.
        /// </summary>
        DataTable PromotionsSearch(string select, string where, string order);
        M_Promotions GetPromotionsByid(int PromotionsId);
        DataTable GetPromotionsByUid(int id);
        bool PromotionsColumnAdd(string strsql);
    }
}

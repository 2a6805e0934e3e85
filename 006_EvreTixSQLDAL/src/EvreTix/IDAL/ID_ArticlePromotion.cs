/*
 * Declares CRUD for M_ArticlePromotion, paged listing, and reads driven by SQL text and
 * SqlParameter arrays from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ArticlePromotion
    {
        int GetInsert(M_ArticlePromotion articlepromotion);
        bool GetUpdate(M_ArticlePromotion articlepromotion);
        bool DeleteByGroupID(int Id);
        M_ArticlePromotion GetSelect(int Id);
        /// <summary>
        /// GetSelectAll hands back sumPage through an out parameter along with the list, and takes
        /// andWhere and order as string fragments.
        /// </summary>
        List<M_ArticlePromotion> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order);
        M_ArticlePromotion GetSelectBySqlParams(string sql, SqlParameter[] param);
        List<M_ArticlePromotion> GetSelectList(string sql, SqlParameter[] param);
        DataTable Select_All();
        /// <summary>
        /// SetCount returns object, so callers must cast the result.
        /// </summary>
        object SetCount(int count);
        DataTable GetSelectTableBySql(string sql, SqlParameter[] param);
    }
}

/*
 * Declares the data-access contract for M_BossInfo. Single records can be fetched by BossInfoID,
 * by a Cname string or by userid, and the filtered listing is built from three strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BossInfo
    {
        int GetInsert(M_BossInfo bossInfo);
        bool GetUpdate(M_BossInfo bossInfo);
        /// <summary>
        /// Takes only an int nodeid and no model, unlike the other update members.
        /// </summary>
        bool GetUpdateChild(int nodeid);
        bool InsertUpdate(M_BossInfo bossInfo);
        bool GetDelete(int BossInfoID);
        bool Delete_Where(string strSQL);
        M_BossInfo GetSelect(int BossInfoID);
        M_BossInfo GetSelectName(string Cname);
        M_BossInfo GetSelectUserid(int userid);
        /// <summary>
        /// Takes a condition, a select list and an ordering as three separate strings.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}

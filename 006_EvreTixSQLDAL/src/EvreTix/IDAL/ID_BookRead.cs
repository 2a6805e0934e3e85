/*
 * Declares the data-access contract for M_BookRead. Every multi-row read returns a
 * List<M_BookRead>, with filters by group, user or an int named auait. Two further update members
 * take only ints, with no model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BookRead
    {
        int GetInsert(M_BookRead book);
        /// <summary>
        /// Takes the full model. GetUpdate and GetUpdateByid below change records through an id and
        /// one int instead.
        /// </summary>
        bool GetUpdata(M_BookRead book);
        bool GetDelete(int id);
        M_BookRead GetSelectById(int id);
        List<M_BookRead> GetSelectAll();
        List<M_BookRead> GetSelByAllUser();
        List<M_BookRead> GetSelByGroupID(int groupid);
        List<M_BookRead> GetSelectByAuait(int auait);
        List<M_BookRead> GetSelectByUserId(int userid);
        /// <summary>
        /// Takes the record id and a second int, IsNotRead. GetUpdateByid has the same shape but
        /// passes isAudit.
        /// </summary>
        bool GetUpdate(int id, int IsNotRead);
        bool GetUpdateByid(int id, int isAudit);
        /// <summary>
        /// Resolves a single record from three ints together: gid, userid and usertype.
        /// </summary>
        M_BookRead GetSelectByGidAndUserid(int gid,int userid,int usertype);
    }
}

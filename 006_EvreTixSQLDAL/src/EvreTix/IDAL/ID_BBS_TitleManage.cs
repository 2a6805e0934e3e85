/*
 * Declares bool-returning insert, update and delete calls for M_BBS_TitleManage, plus a read built
 * from separate select, where and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_TitleManage
    {
        bool GetInsert(M_BBS_TitleManage bbstitlemanage);
        bool GetUpdate(M_BBS_TitleManage bbstitlemanage);
        bool DeleteByGroupID(int Tid);
        M_BBS_TitleManage GetSelect(int Tid);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}

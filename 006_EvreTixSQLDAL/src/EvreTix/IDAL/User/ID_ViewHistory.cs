/*
 * Declares add, delete by ID and full DataTable listing of M_ViewHistory records, plus the
 * SqlParameter array built from one model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.User;
using EvreTix.Model;

namespace EvreTix.IDAL.User
{
    public interface ID_ViewHistory
    {
        SqlParameter[] GetParameter(M_ViewHistory m);
        bool Add(M_ViewHistory m_VH);
        bool Del(int ID);
        DataTable Sel();
    }
}

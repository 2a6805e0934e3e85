/*
 * Declares insert, update, delete, single-read and listing operations for M_Paper_Questions
 * records, including a listing filtered by paper id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Paper_Questions
    {
        int GetInsert(M_Paper_Questions paperquestions);
        bool GetUpdate(M_Paper_Questions paperquestions);
        bool DeleteByGroupID(int ID);
        M_Paper_Questions GetSelect(int ID);
        DataTable Select_All();
        DataTable Select_PaperId(int paperid);
    }
}

/*
 * Same shape as the balance contract, for M_GM_Card. There is no delete by int key, and the
 * single-card lookup takes a string faceno instead of an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_Card
    {
        int GetInsert(EvreTix.Model.M_GM_Card gmCard);
        bool GetUpdate(EvreTix.Model.M_GM_Card gmCard);
        bool InsertUpdate(EvreTix.Model.M_GM_Card gmCard);
        bool Delete_Where(string strSQL);
        M_GM_Card GetSelect(string faceno);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}

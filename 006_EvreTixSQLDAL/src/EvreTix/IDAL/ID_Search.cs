/*
 * Declares search-record operations returning typed models: a full list, a lookup by id, bool add,
 * delete and update, and a list filtered by a sample M_Search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Search
    {
        List<M_Search> SelectAll();
        M_Search GetSearchById(int id);
        bool GetAdd(M_Search sea);
        bool GetDelete(int id);
        bool GetUpdate(M_Search m_S);
        List<M_Search> GetSearchByCon(M_Search sea);
    }
}

/*
 * Declares the contract for M_WapNoverNVedio records, with lookups by id, by name and type, and by
 * type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapNoverNVedio
    {
        int GetInsert(M_WapNoverNVedio NoverNVedio);
        bool GetUpdate(M_WapNoverNVedio noverNvedio);
        bool GetDelete(int id);
        M_WapNoverNVedio GetSelectByid(int id);
        List<M_WapNoverNVedio> GetSelectAll();
        /// <summary>
        /// Takes name then type, both strings.
        /// </summary>
        M_WapNoverNVedio GetSelectByName(string name, string type);
        List<M_WapNoverNVedio> GetSelectType(string type);
        /// <summary>
        /// Takes an existing DataTable as input and returns a List&lt;M_WapNoverNVedio&gt;.
        /// </summary>
        List<M_WapNoverNVedio> GetByDatatable(DataTable dt);
    }
}

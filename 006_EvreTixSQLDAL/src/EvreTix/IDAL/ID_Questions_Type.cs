/*
 * Declares lookup, listing and change operations for question types. Every read returns the typed
 * M_Questions_Type model or a list of it rather than a DataTable, and lookups go by id or by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Questions_Type
    {
        EvreTix.Model.M_Questions_Type GetSelectById(int typeId);
        EvreTix.Model.M_Questions_Type GetSelectByName(string name);
        List<EvreTix.Model.M_Questions_Type> SelectAll();
        int GetAdd(EvreTix.Model.M_Questions_Type mqt);
        bool GetUpdate(EvreTix.Model.M_Questions_Type mqt);
        bool GetDelete(int tid);
    }
}

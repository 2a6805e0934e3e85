/*
 * Declares M_Zone_SheetStyle storage: insert returning an int, fetch by id, DataTable listings by
 * group id, integer type, caller-written where text or a Labels string, and bool-returning update
 * and delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model.User.Develop;
using EvreTix.Model;

namespace EvreTix.IDAL.User.Develop
{
    public interface ID_Zone_SheetStyle
    {
        int Insert(M_Zone_SheetStyle mzs);
        M_Zone_SheetStyle Select(int id);
        DataTable SelectGroup(int groupid);
        DataTable selectPayTage(int type);
        DataTable selectPaywhere(string wheretxt);
        DataTable SelectAll();
        DataTable SelectAll(string Labels);
        bool Update(M_Zone_SheetStyle mzs);
        bool Delete(int id);
    }
}

/*
 * Declares one read that returns all rows as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_AdvRange
    {
        DataTable Select_All();
    }
}

/*
 * Declares a full-table read and a lookup by type id for M_BBS_AdvType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_AdvType
    {
        DataTable Select_All();
        M_BBS_AdvType GetByID(int typeID);
    }
}

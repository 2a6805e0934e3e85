/*
 * Declares ID_SiteMap, whose only method maps an int num to a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.IDAL
{
    public interface ID_SiteMap
    {
        DataTable SelectSIteMap(int num);
    }
}

/*
 * Declares the data-access contract for M_Bull_Grass. The model type and DataTable are written
 * fully qualified, so the using directives above are not needed for these signatures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Grass
    {
        int GetInsert(EvreTix.Model.M_Bull_Grass bullgrass);
        bool GetUpdate(EvreTix.Model.M_Bull_Grass bullgrass);
        bool DeleteByGroupID(int ID);
        EvreTix.Model.M_Bull_Grass GetSelect(int ID);
        System.Data.DataTable Select_All();
    }
}

/*
 * Declares the data-access contract for M_Bull_Fertilizer. The model is named through the Model
 * namespace prefix, which resolves to EvreTix.Model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Fertilizer
    {
        int GetInsert(Model.M_Bull_Fertilizer bullfertilizer);
        bool GetUpdate(Model.M_Bull_Fertilizer bullfertilizer);
        bool DeleteByGroupID(int id);
        Model.M_Bull_Fertilizer GetSelect(int id);
        DataTable Select_All();
    }
}

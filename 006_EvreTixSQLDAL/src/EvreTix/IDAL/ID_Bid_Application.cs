/*
 * Declares the data-access contract for M_Bid_Application. Unlike the DataTable listings of many
 * contracts here, GetAppliAll returns a typed List<M_Bid_Application>.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bid_Application
    {
        int GetInsert(M_Bid_Application application);
        bool GetUpdate(M_Bid_Application appli);
        bool GetDetele(int id);
        M_Bid_Application GetAppliById(int id);
        List<M_Bid_Application> GetAppliAll();
    }
}

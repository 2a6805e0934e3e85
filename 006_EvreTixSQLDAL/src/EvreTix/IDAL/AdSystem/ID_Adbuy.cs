/*
 * Declares the data-access contract for M_Adbuy records: add, update, delete and lookups that take
 * or return an M_Adbuy, plus deletion and audit-state changes addressed by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model.AdSystem;
using EvreTix.Model;

namespace EvreTix.IDAL.AdSystem
{
    public interface ID_Adbuy
    {
        int Add(M_Adbuy mAdbuy);
        bool Update(M_Adbuy mAdbuy);
        DataTable Select(M_Adbuy mAdbuy);
        DataTable SelectByID(M_Adbuy mAdbuy);
        DataTable SelectAdbuy();
        M_Adbuy SelectAdbuyID();
        M_Adbuy SelectId(int id);
        bool Delete(M_Adbuy mAdbuy);
        /// <summary>
        /// These three take the id as a string, while Delete takes a whole M_Adbuy.
        /// </summary>
        bool Adbuy_Delete(string id);
        bool Adbuy_SetAudit(string id);
        bool Adbuy_CancelAudit(string id);
    }
}

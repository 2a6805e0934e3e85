/*
 * Declares the contract for M_UserPromotions records. Separate insert and update methods work by
 * node and group, and a GetInsertOrUpdate method returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserPromotions
    {
        int GetInsert(Model.M_UserPromotions userpromotions);
        bool GetUpdate(Model.M_UserPromotions userpromotions);
        bool GetUpdateByNodeGroup(Model.M_UserPromotions userpromotions);
        /// <summary>
        /// Returns an int, while the matching update method on the line above returns bool.
        /// </summary>
        int GetInsertByNodeGroup(Model.M_UserPromotions userpromotions);
        bool GetInsertOrUpdate(Model.M_UserPromotions userpromotions);
        bool DeleteByGroupID(int pid);
        Model.M_UserPromotions GetSelect(int pid);
        /// <summary>
        /// Overloads GetSelect with (int NodeID, int GroupID). The one-argument form takes a pid
        /// instead, and the compiler chooses by argument count.
        /// </summary>
        Model.M_UserPromotions GetSelect(int NodeID, int GroupID);
        DataTable GetSelectbyGroupID(int GroupID);
        DataTable Select_All();
    }
}

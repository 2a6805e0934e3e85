/*
 * Declares the data-access contract for M_Bid, keyed by an int id, with DataTable listings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bid
    {
        int GetInsert(M_Bid bid);
        /// <summary>
        /// The only void member here, so unlike GetInsert and GetUpdate it returns nothing to the
        /// caller.
        /// </summary>
        void GetInsertOrUpdate(M_Bid bid);
        bool GetUpdate(M_Bid bid);
        bool DeleteByGroupID(int id);
        M_Bid GetSelect(int id);
        DataTable Select_All();
    }
}

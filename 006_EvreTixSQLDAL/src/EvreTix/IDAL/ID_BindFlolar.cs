/*
 * Declares the data-access contract for M_BindFlolar rows, with removal and listing possible by
 * the model's own ID or by a separate sid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BindFlolar
    {
        int GetInsert(M_BindFlolar bindflolar);
        bool GetUpdate(M_BindFlolar bindflolar);
        bool DeleteByGroupID(int ID);
        M_BindFlolar GetSelect(int ID);
        DataTable Select_All();
        bool DeleteBySid(int sid);
        /// <summary>
        /// Select is overloaded. This form narrows by sid alone, and the next one narrows by sid
        /// and userid together.
        /// </summary>
        DataTable Select(int sid);
        DataTable Select(int sid, int userid);
    }
}

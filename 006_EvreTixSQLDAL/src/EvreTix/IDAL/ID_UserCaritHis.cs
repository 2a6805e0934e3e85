/*
 * Declares the contract for M_UserCaritHis records, including two GetUpdate overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserCaritHis
    {
        int GetInsert(M_UserCaritHis usercarithis);
        bool GetUpdate(M_UserCaritHis usercarithis);
        bool DeleteByGroupID(int ID);
        M_UserCaritHis GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Overloads GetUpdate with (int id, double usercari). The compiler picks between this and
        /// the model overload by the argument types.
        /// </summary>
        bool GetUpdate(int id,double usercari);
    }
}

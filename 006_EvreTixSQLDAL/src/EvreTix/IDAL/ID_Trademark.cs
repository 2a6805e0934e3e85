/*
 * Declares the contract for M_Trademark records, with reads for all rows, by Producer and by id,
 * and bool-returning writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Trademark
    {
        DataTable GetTrademarkAll();
        /// <summary>
        /// Int32 is the same type as the int used in the other signatures here.
        /// </summary>
        DataTable GetTrademarkproducter(Int32 Producer);
        bool Add(EvreTix.Model.M_Trademark m_trademark);
        bool DeleteByID(Int32 id);
        bool DeleteByList(string str);
        bool Update(EvreTix.Model.M_Trademark m_trademark);
        /// <summary>
        /// Takes str and id both as strings, so their order is the only thing that separates them.
        /// </summary>
        bool Upotherdata(string str,string id);
        EvreTix.Model.M_Trademark GetTrademarkByid(int id);
    }
}

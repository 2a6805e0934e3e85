/*
 * Declares the contract for M_UserStock. Its signatures match ID_Stock member for member except
 * for the model type and the added AllUserStock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserStock
    {
        DataTable AllStock();
        /// <summary>
        /// Takes a string username, unlike AllStock, which takes no arguments.
        /// </summary>
        DataTable AllUserStock(string username);
        bool AddStock(M_UserStock m_UserStock);
        M_UserStock GetStockByid(int id);
        bool EditStock(M_UserStock m_UserStock);
        bool DeleteByID(int StockId);
        bool delstock(string str);
        DataTable SelectTypeByID(int stocktype);
    }
}

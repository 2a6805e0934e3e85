/*
 * Declares the stock contract over M_Stock. AddStock, EditStock and both deletes return bool,
 * GetStockByid returns one M_Stock, and AllStock and SelectTypeByID return DataTable rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Stock
    {
        DataTable AllStock();
        bool AddStock(M_Stock m_Stock);
        M_Stock GetStockByid(int id);
        bool EditStock(M_Stock m_Stock);
        bool DeleteByID(int StockId);
        bool delstock(string str);
        DataTable SelectTypeByID(int stocktype);
    }
}

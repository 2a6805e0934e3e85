/*
 * Provides access to M_Manufacturers records: add, update, delete by id or by one list string, a
 * string-keyed Upotherdata update, and reads of all rows matching a where string or of one record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Manufacturers
    {
        bool Add(M_Manufacturers m_manufacturers);
        bool DeleteByID(int id);
        bool DeleteBylist(string str);
        bool Update(M_Manufacturers m_manufacturers);
        bool Upotherdata(string str, string id);
        DataTable GetManufacturersAll(String @where);
        M_Manufacturers GetManufacturersByid(int id);
    }
}

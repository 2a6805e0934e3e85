/*
 * Declares shop-configuration access: a DataTable and a single M_Shopconfig read that takes no
 * key, bool update and add, and mappers from a SqlDataReader and to a SqlParameter array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Shopconfig
    {
        DataTable GetShopconfiginfo();
        /// <summary>
        /// Takes no argument, so the contract offers only one configuration model, not one per key.
        /// </summary>
        EvreTix.Model.M_Shopconfig GetShopconfig();
        bool UpdateShopconfig(EvreTix.Model.M_Shopconfig sinfo);
        bool AdddateShopconfig(EvreTix.Model.M_Shopconfig sinfo);
        EvreTix.Model.M_Shopconfig Getbyread(SqlDataReader rdr);
        SqlParameter[] GetbyModel(EvreTix.Model.M_Shopconfig info);
    }
}

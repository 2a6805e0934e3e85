/*
 * Contract for shop labels. Reads return DataTables of all labels, of one class name, of label
 * classes, of a label name, or of derived labels, plus one model by id. Writes report a bool.
 * ShopLableTrue checks a string against an int type. Getbyread and Getbyparinfo map between the
 * model, a SqlDataReader and a SqlParameter array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ShopLable
    {
        DataTable GetShopLableinfo();
        /// <summary>
        /// Overload of GetShopLableinfo that filters by class name. The parameterless version above
        /// returns every label.
        /// </summary>
        DataTable GetShopLableinfo(string classname);
        EvreTix.Model.M_ShopLable GetShopLablebyid(int id);
        bool UpdateShopLable(EvreTix.Model.M_ShopLable sinfo);
        bool AddShopLable(EvreTix.Model.M_ShopLable sinfo);
        bool DelShopLable(int id);
        DataTable GetLableClass();
        DataTable GetLableByname(string LableName);
        DataTable GetDeriveLable();
        bool ShopLableTrue(string strinfo, int type);
        EvreTix.Model.M_ShopLable Getbyread(SqlDataReader rdr);
        SqlParameter[] Getbyparinfo(EvreTix.Model.M_ShopLable sinfo);
    }
}

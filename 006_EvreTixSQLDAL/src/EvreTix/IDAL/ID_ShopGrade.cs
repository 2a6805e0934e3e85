/*
 * Contract for shop grades. Reads return DataTables of all grades or of one type, and single
 * models by id or by number plus type. Writes report a bool. Mapping members build a model from a
 * DataTable or a SqlDataReader and turn a model into a SqlParameter array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ShopGrade
    {
        DataTable GetShopGradeinfo();
        DataTable GetShopGradeinfo(int type);
        M_ShopGrade GetShopGradebynum(int num, int type);
        M_ShopGrade GetShopGradebyid(int id);
        bool UpdateShopGrade(M_ShopGrade sinfo);
        bool AddShopGrade(M_ShopGrade sinfo);
        bool DelShopGrade(int id);
        bool ShopGradTrue(string strinfo, int type);
        /// <summary>
        /// Takes a whole DataTable yet returns a single M_ShopGrade, so which row it uses is left
        /// to the implementation.
        /// </summary>
        M_ShopGrade Getbyrow(DataTable info);
        M_ShopGrade Getbyread(SqlDataReader info);
        SqlParameter[] GetbyModel(M_ShopGrade info);
    }
}

/*
 * Declares the contract for M_Templata records, with reads split by ParentID, user and group, and
 * by a pair of strings. Its last two members expose SqlClient types directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Templata
    {
        bool Add(M_Templata CData);
        bool Delete(int TemplateID);
        bool Update(M_Templata Cdata);
        DataTable Readall();
        DataTable ReadParentID(int ParentID);
        DataTable ReadSysParentID(int ParentID);
        /// <summary>
        /// Takes ParentID, Userid and UserGroup as three ints in that order.
        /// </summary>
        DataTable ReadUserall(int ParentID, int Userid, int UserGroup);
        M_Templata Getbyid(int TemplateID);
        DataTable Getinputinfo(string datefiles, string datavalue);
        DataTable GetByUserinfo(string datefiles, string datavalue);
        /// <summary>
        /// The SqlDataReader and SqlParameter[] in these signatures tie both implementations and
        /// callers to System.Data.SqlClient.
        /// </summary>
        M_Templata readtemplateinfo(SqlDataReader reader);
        SqlParameter[] getparameter(M_Templata templata);
    }
}

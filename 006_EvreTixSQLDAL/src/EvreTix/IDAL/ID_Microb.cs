/*
 * Provides access to M_Microb records: reads by id, user id, user name, theme, domain and label
 * strings, a fan-count listing, a per-user domain update, and writes where GetUpdate takes a full
 * model or an id and an int. Deletion works by record id or by user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Microb
    {
        M_Microb GetSelect(int id);
        M_Microb GetSelectUserid(int userid);
        DataTable Select_All();
        DataTable Select_u(string user);
        int Select_Unum(string Username);
        int Select_themecou(string theme);
        DataTable GetSelectCon(string con, int num);
        bool UpdateDoma(int userid,string Doman);
        M_Microb Select_Doman(string demon);
        DataTable GetSelectByUser(string lables);
        DataTable GetSelectByUsers(string lables);
        DataTable GetSelectByFans(int Num);
        int GetInsert(EvreTix.Model.M_Microb microb);
        bool GetUpdate(EvreTix.Model.M_Microb microb);
        bool GetUpdate(int id, int start);
        bool DeleteByGroupID(int id);
        bool DelByuserId(int userid);
    }
}

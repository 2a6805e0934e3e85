/*
 * Template contract with a select built from string parts, bool writes, one M_Game_Template by ID,
 * and all templates as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Template
    {
        DataTable SelectWhere(string select, string where, string order);
        bool AddGameTemplate(M_Game_Template template);
        bool UpdateGameTemplate(M_Game_Template template);
        bool DelGameTemplate(int ID);
        M_Game_Template GetGameTemplateByID(int ID);
        DataTable GetGameTemplateAll();
    }
}

/*
 * Template-group contract with bool writes, one model by ID, all groups, and the groups that match
 * a name string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_TemplateGroup
    {
        bool AddGameTemplateGroup(EvreTix.Model.M_Game_TemplateGroup templateGroup);
        bool UpdateGameTemplateGroup(EvreTix.Model.M_Game_TemplateGroup templateGroup);
        bool DelGameTemplateGroup(int ID);
        EvreTix.Model.M_Game_TemplateGroup GetGameTemplateGroupByID(int ID);
        DataTable GetGameTemplateGroupAll();
        /// <summary>
        /// Returns a DataTable rather than a model, so a name can map to several rows or to none.
        /// </summary>
        DataTable GetGameTemplateGroupName(string name);
    }
}

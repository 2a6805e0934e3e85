/*
 * Provides access to M_Projects records: insert, update, delete, audit changes, listings by type,
 * keyword, name, user and audit state, and writes fed from DataTable input. Select_All has four
 * overloads, each extending the previous: none; then table, order, keyword, field and type id;
 * then a user name; then two time ints and a string array of ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Projects
    {
        DataTable GetAllProBase(int projectsID);
        int GetInsert(M_Projects projects);
        bool GetUpdate(M_Projects projects);
        bool DeleteByGroupID(int ID);
        M_Projects GetSelect(int ID);
        DataTable Select_All();
        DataTable Select_All(string tname, string orderby, string keyword, string fildname, int typeid);
        DataTable Select_All(string tname, string orderby, string keyword, string fildname, int typeid, string username);
        DataTable Select_All(string tname, string orderby, string keyword, string fildname, int typeid, string username, int time, int timeval, string[] pid);
        DataTable SelectByType(int typeid);
        DataTable SelectBykeyword(string key);
        DataTable SelectByName(string proname);
        bool ChangeAudit(int id);
        DataTable GetBaseByID(int ProjectsID);
        DataTable GetMyProjects(int UserID);
        DataTable GetNoAudit();
        DataTable GetAudit();
        bool AuditByID(int id);
        bool SetNoAuditByID(int id);
        bool UpdateProjectsFile(int pid, DataTable dt);
        /// <summary>
        /// Returns void and takes the target table name as a string alongside the projects id.
        /// </summary>
        void InsertModel(DataTable modelinfo, string tablename, int ProjectsID);
    }
}

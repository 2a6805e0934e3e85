/*
 * Declares data access for project comments: an int-returning insert, bool update and delete, a
 * single-record lookup by int key, and DataTable listings of all rows or of rows for one project
 * or process id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ProjectsComments
    {
        int GetInsert(M_ProjectsComments projectscomments);
        bool GetUpdate(M_ProjectsComments projectscomments);
        bool DeleteByGroupID(int CommentsID);
        M_ProjectsComments GetSelect(int CommentsID);
        DataTable Select_All();
        DataTable GetByProjectID(int id);
        DataTable GetByProcessID(int id);
    }
}

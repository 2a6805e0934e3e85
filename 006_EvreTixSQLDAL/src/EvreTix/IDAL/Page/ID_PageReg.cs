/*
 * Declares adding, updating and per-user fetching of M_PageReg records; Update returns a plain
 * object rather than a typed result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;
using System.Data.SqlTypes;
using EvreTix.Model.Page;

namespace EvreTix.IDAL.Page
{
    public interface ID_PageReg
    {
        int Add(M_PageReg m_PageReg);
        object Update(M_PageReg m_PageReg);
        M_PageReg GetSelectByUserID(int UserID);
    }
}

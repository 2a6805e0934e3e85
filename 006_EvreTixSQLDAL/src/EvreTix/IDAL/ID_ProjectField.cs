/*
 * Declares add, update and reads for M_ProjectField records, with deletion either by Prid or by
 * PFid, two distinct int keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ProjectField
    {
        bool Add(M_ProjectField m_PF);
        bool DeleteByID(int Prid);
        bool DeleteByFID(int PFid);
        DataTable GetProjectFieldByid(int Prid);
        bool Update(M_ProjectField m_PF);
        M_ProjectField GetProjectFieldByPFid(int Pfid);
    }
}

/*
 * Provides access to M_ProjectAffairs records: add and delete, listings of main affairs and of sub
 * affairs per main id, and maximum-id queries for both levels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ProjectAffairs
    {
        bool Add(M_ProjectAffairs m_ProjectAffairs);
        bool DeleteByID(int PAId);
        DataTable GetProjectMainAffairs();
        DataTable GetProjectSubAffairsByMID(int Mid);
        int MaxMID();
        int MaxSidByMid(int Mid);
        M_ProjectAffairs GetProjectAffairsByID(int AID);
    }
}

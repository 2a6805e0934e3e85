/*
 * Contract for flow records. Add takes raw name and description strings, modify takes an M_Flow,
 * and add, delete and modify each report an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Flow
    {
        DataTable GetFlowAll();
        DataTable GetFlowById(int id);
        int AddFlow(string flowName, string flowDepict);
        int DelFlowById(int id);
        int ModifyFlowById(M_Flow flow);
    }
}

/*
 * Declares reads, additions, modifications and deletions of M_AuditingState entries keyed by a
 * state code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_AuditingState
    {
        DataTable GetAuditingStateAll();
        DataTable GetStateCode();
        /// <summary>
        /// The delete and modify calls each come in two forms, one taking raw strings and one
        /// taking an M_AuditingState, and every form returns an int.
        /// </summary>
        int DelAuditingStateByStateCode(string stateCode);
        int DelAuditingStateByStateCode(M_AuditingState auditingState);
        int ModifyAuditingStateByStateCode(M_AuditingState auditingState);
        int ModifyAuditingStateByStateCode(string stateName, string stateType, string stateCode);
        int AddAudtingState(M_AuditingState auditingstate);
    }
}

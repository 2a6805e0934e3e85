/*
 * Contract for Pub records and the content tables tied to them. The members fall into three
 * groups: record-level operations on M_Pub, generic operations that take a table name with a
 * SqlParameter array or where text, and DataTable queries keyed by user name, user id, parent id
 * or table name. Because many members take the target table as a string, one implementation can
 * serve several content tables. AddPubModelCustom and ContentPara both take a DataTable of
 * content. ContentPara returns void, so its only output is a change to the arrays or tables it
 * receives, or a side effect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Pub
    {
        int GetInsert(M_Pub pub);
        bool GetUpdate(M_Pub pub);
        bool InsertUpdate(M_Pub pub);
        bool GetDelete(int PubID);
        M_Pub GetPubModel(int Model);
        M_Pub GetPubModelById(int Model);
        bool Delete_Where(string strSQL);
        M_Pub GetSelect(int PubID);
        M_Pub GetSelectNode(string nodeid);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable SelectNode(int Pubclass);
        bool UpdateModel(SqlParameter[] sqlpara, string tablename, string @where);
        bool InsertModel(SqlParameter[] sqlpara, string tablename);
        bool DeleteModel(string tablename, string @where);
        DataTable Select_All();
        DataTable GetPubModelParentName(int id, string name, string TableName);
        DataTable GetPubByUserID(int uid, string TableName, string select);
        DataTable GetPubModelPublic();
        /// <summary>
        /// GetModelPubuPIdAll has three overloads, told apart by argument types: (int, string,
        /// string), (int, int, string) and (int, string). A call with an int second argument and
        /// three arguments binds to the next one.
        /// </summary>
        DataTable GetModelPubuPIdAll(int id, string name, string Table);
        DataTable GetModelPubuPIdAll(int id, int pcid, string Table);
        DataTable GetModelPubuUserName(int id, int pcid, string username, string table);
        DataTable GetModelPubuPIdAll(int pcid, string Table);
        DataTable GetPubModeById(int id, string TableName);
        DataTable GePubModelByPubID(string TableName);
        DataTable GetPubModelPubAll(string TableName, int id);
        /// <summary>
        /// UpdatePubModelById, Getnodb, UpdatePubModelByOptimal, UpdatePubModelOptimal and Getdb
        /// share the same (table name, id) shape and report only a bool, so callers cannot tell
        /// what changed beyond success.
        /// </summary>
        bool UpdatePubModelById(string TableName, int id);
        bool Getnodb(string TableName, int id);
        bool UpdatePubModelByOptimal(string TableName, int id);
        bool UpdatePubModelOptimal(string TableName, int id);
        bool Getdb(string TableName, int id);
        /// <summary>
        /// Takes the content DataTable, the table name and every Pub field as separate arguments
        /// instead of an M_Pub instance. Success is reported as a bool.
        /// </summary>
        bool AddPubModelCustom(DataTable dt, string TableNam, int Pubupid, string PubUserName, int PubUserID, int PubContentid, int Parentid, string PubIP, int Pubnum, int Pubstart, string PubTitle, string PubContent, DateTime PubAddTime, int Optimal);
        void ContentPara(SqlParameter[] sp, DataTable DTContent);
        DataTable GetBidsTable(string PubUserName);
        DataTable GetMyBidsTable(string PubUserName);
        DataTable GetSuccessful(string PubUserName);
        int GetPubCount(int pubid);
        DataTable GetCompliance(string PubUserName);
    }
}

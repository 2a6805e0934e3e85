/*
 * Declares the contract for M_URLRewriter records. Its bool-returning writes include two
 * upsert-named methods with identical signatures, and Deletekey returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_URLRewriter
    {
        bool GetInsert(M_URLRewriter uRLRewriter);
        /// <summary>
        /// Returns void and takes a string key, unlike GetDelete, which takes an int id and returns
        /// bool.
        /// </summary>
        void Deletekey(string key);
        bool GetUpdate(M_URLRewriter uRLRewriter);
        bool InsertUpdate(M_URLRewriter uRLRewriter);
        /// <summary>
        /// Has the same parameter list as InsertUpdate, so only the method name chooses between
        /// them.
        /// </summary>
        bool InsertUpdate2(M_URLRewriter uRLRewriter);
        bool GetDelete(int URLRewriterID);
        bool Delete_Where(string strSQL);
        M_URLRewriter GetSelect(int URLRewriterID);
        /// <summary>
        /// Takes the same int type as GetSelect, so calling the wrong one of the two still
        /// compiles.
        /// </summary>
        M_URLRewriter GetSelectUid(int URLRewriterID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}

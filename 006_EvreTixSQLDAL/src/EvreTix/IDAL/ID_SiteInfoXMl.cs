/*
 * Contract for site XML-info records. Alongside single-record writes and lookups, it offers two
 * paged queries that return a DataSet rather than a DataTable, and DataTable filters by type, by
 * FID or by both. GetSelect is overloaded: one int id, or three ints GID, Xtype and FID together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SiteInfoXMl
    {
        int GetInsert(M_SiteInfoXMl siteInfoXMl);
        /// <summary>
        /// The table name, field list, page size, current page, order column and an int sort flag
        /// are all passed in. The last argument is a single int nodeid.
        /// </summary>
        DataSet GetPageList(string tablename, string fieldname, int pagesize, int currentpage, string orderid,int sort,int nodeid);
        /// <summary>
        /// Same paging arguments as GetPageList, but the last one is a GeneralIDs string in place
        /// of the int nodeid, so the overload is chosen by that final type.
        /// </summary>
        DataSet GetPageListContent(string tablename, string fieldname, int pagesize, int currentpage, string orderid, int sort, string GeneralIDs);
        bool GetUpdate(M_SiteInfoXMl siteInfoXMl);
        bool InsertUpdate(M_SiteInfoXMl siteInfoXMl);
        bool GetDelete(int SiteInfoXMlID);
        bool Delete_Where(string strSQL);
        M_SiteInfoXMl GetSelect(int SiteInfoXMlID);
        DataTable Select_Where(string strSQL, string strSelect,string Orderby);
        DataTable Select_All();
        DataTable SelectAllType(int Xtype);
        DataTable FISTYPE(int FID, int Xtype);
        DataTable SelectFID(int fid);
        /// <summary>
        /// Three-int overload of GetSelect. Argument order is GID, Xtype, FID, which differs from
        /// FISTYPE's FID-then-Xtype order, and swapped ints still compile.
        /// </summary>
        M_SiteInfoXMl GetSelect(int GID, int Xtype, int FID);
    }
}

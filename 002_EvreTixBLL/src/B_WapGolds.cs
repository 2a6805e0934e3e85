/*
 * Business-layer wrapper for WapGolds records that forwards each call unchanged to one shared
 * data-access object. Records can be read either by their own ID or by a combination of table
 * type, table ID and user ID.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// WapGolds 的摘要说明
    /// </summary>
    public class B_WapGolds
    {
        private static readonly ID_WapGolds dal = DALFactory.IDal.CreateWapGolds();
        public B_WapGolds ()
        {
           
        }
        #region 基础方法
	    public int  GetInsert(M_WapGolds wapGolds)
        {
            return dal.GetInsert(wapGolds);
        }
        public bool GetUpdate(M_WapGolds wapGolds)
        {
            return dal.GetUpdate(wapGolds);
        }
        /// <summary>
        /// Matches on table type, table ID and user ID together, whereas the single-int GetSelect
        /// below matches on the record's own ID.
        /// </summary>
        public M_WapGolds GetSelect(int TableType, int TableID, int userid)
        {
            return dal.GetSelect(TableType, TableID, userid);
        }
        public bool InsertUpdate(M_WapGolds wapGolds)
        {
            return dal.InsertUpdate(wapGolds);
        }
        public bool GetDelete(int WapGoldsID)
        {
            return dal.GetDelete(WapGoldsID);
        }
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// Overload resolution picks this version when exactly one int is passed.
        /// </summary>
        public M_WapGolds GetSelect(int WapGoldsID)
        {
            return dal.GetSelect(WapGoldsID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }	
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion 
    }
}

/*
 * Business-layer front for GmSql records. It offers insert, update, insert-or-update, delete by ID
 * or by condition text, single lookup, and selects built from condition, column and order strings.
 * Every call goes through one static, factory-created data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_GmSql 的摘要说明
    /// </summary>
    public class B_GmSql
    {
        /// <summary>
        /// Created once by the factory and shared by all instances.
        /// </summary>
        private static readonly ID_GmSql dal = IDal.CreateGmSql();
        public B_GmSql()
        {
        }
        public int GetInsert(M_GmSql gmSql) 
        {
            return dal.GetInsert(gmSql);
        }
        public bool GetUpdate(M_GmSql gmSql)
        {
            return dal.GetUpdate(gmSql);
        }
        public bool InsertUpdate(M_GmSql gmSql)
        {
            // Returns only the success flag of the data layer's combined insert-or-update.
            return dal.InsertUpdate(gmSql);
        }
        public bool GetDelete(int GmSqlID)
        {
            return dal.GetDelete(GmSqlID);
        }
        public bool Delete_Where(string strSQL)
        {
            // The condition text goes to the data layer unchanged; this layer adds nothing to it.
            return dal.Delete_Where(strSQL);
        }
        public M_GmSql GetSelect(int GmSqlID)
        {
            return dal.GetSelect(GmSqlID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The parameter order is condition, columns, ordering, and each string is passed as
            // given.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

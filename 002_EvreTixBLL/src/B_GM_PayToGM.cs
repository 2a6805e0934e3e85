/*
 * Business-layer front for GM_PayToGM records. Alongside the usual insert, update, delete and read
 * calls, it offers an insert-or-update call and deletes and selects driven by condition strings.
 * Every call forwards unchanged to one static data-access object built by the factory.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_GM_PayToGM 的摘要说明
    /// </summary>
    public class B_GM_PayToGM
    {
        /// <summary>
        /// Created once by the factory and shared by all instances of this class.
        /// </summary>
        private static readonly ID_GM_PayToGM dal = IDal.CreateGM_PayToGM();
        public B_GM_PayToGM()
        {
        }
        public int GetInsert(M_GM_PayToGM gmPaytogm)
        {
            return dal.GetInsert(gmPaytogm);
        }
        public bool GetUpdate(M_GM_PayToGM gmPaytogm)
        {
            return dal.GetUpdate(gmPaytogm);
        }
        public bool InsertUpdate(M_GM_PayToGM gmPaytogm)
        {
            // Forwards to the data layer's combined insert-or-update and returns only its success
            // flag.
            return dal.InsertUpdate(gmPaytogm);
        }
        public bool GetDelete(int GM_PayToGMID)
        {
            return dal.GetDelete(GM_PayToGMID);
        }
        public bool Delete_Where(string strSQL)
        {
            // The condition string is handed to the data layer exactly as given, so the caller
            // builds the full condition.
            return dal.Delete_Where(strSQL);
        }
        public M_GM_PayToGM GetSelect(int GM_PayToGMID)
        {
            return dal.GetSelect(GM_PayToGMID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The arguments are condition, column list, then ordering, and are passed in that
            // order. The order differs from SelectWhere in other wrappers here, which take columns
            // first.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

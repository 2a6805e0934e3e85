/*
 * Thin business-layer wrapper for Dinformation data with an upsert and a read-all. Both are passed
 * directly to a static data-access object that the DAL factory creates once and all instances
 * share.
 */
using System.Data;
using System.Net.Security;
using System.Web;
using EvreTix.SQLDAL;
using EvreTix.Common;
using EvreTix.Model.Content;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Dinformation
    {
        private static readonly EvreTix.IDAL.ID_Dinformation dal = EvreTix.DALFactory.IDal.CreateDinformation();
        public B_Dinformation()
        {
        }

        #region ==========增 - public bool InsertUpdate(M_Dinformation dinformation)==========
        /// <summary>
        /// 无则增加，有则更新
        /// </summary>
        public bool InsertUpdate(M_Dinformation dinformation)
        {
            // The data layer decides whether the record exists and so whether to insert or update;
            // this method only forwards the call.
            return dal.InsertUpdate(dinformation);
        }
        #endregion

        #region ========查===============================
        /// <summary>
        /// 选择全部记录
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion
    }
}

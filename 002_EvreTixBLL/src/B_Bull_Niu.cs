/*
 * Passes Bull_Niu insert, update, delete, single-record and whole-table requests straight to one
 * shared data-access object and returns its results unchanged.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Bull_Niu 的摘要说明
    /// </summary>
    public class B_Bull_Niu
    {
        /// <summary>
        /// Static and readonly, so it is created once by the factory and shared across all
        /// instances.
        /// </summary>
        private static readonly ID_Bull_Niu dal = DALFactory.IDal.CreateBull_Niu();
        public B_Bull_Niu ()
        {
           
        }

        #region 基础方法
	    public int  GetInsert(M_Bull_Niu bullNiu)
        {
            return dal.GetInsert(bullNiu);
        }
        public bool GetUpdate(M_Bull_Niu bullNiu)
        {
            return dal.GetUpdate(bullNiu);
        }
        public bool DeleteByGroupID(int Bull_NiuID)
        {
            return dal.DeleteByGroupID(Bull_NiuID);
        }
        public M_Bull_Niu GetSelect(int Bull_NiuID)
        {
            return dal.GetSelect(Bull_NiuID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }

        #endregion 
    }
}

/*
 * Business-layer wrapper for Bull_GrassQuarterly records. Each public method forwards its
 * arguments unchanged to one data-access object and returns that object's result, adding no checks
 * or conversions of its own.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Bull_GrassQuarterly 的摘要说明
    /// </summary>
    public class B_Bull_GrassQuarterly
    {
        /// <summary>
        /// Built once by the factory and shared by every instance, so instances hold no state and
        /// the empty constructor has nothing to set up.
        /// </summary>
        private static readonly ID_Bull_GrassQuarterly dal = DALFactory.IDal.CreateBull_GrassQuarterly();
        public B_Bull_GrassQuarterly ()
        {
           
        }

        #region 基础方法
	    public int  GetInsert(M_Bull_GrassQuarterly bullGrassquarterly)
        {
            return dal.GetInsert(bullGrassquarterly);
        }
        public bool GetUpdate(M_Bull_GrassQuarterly bullGrassquarterly)
        {
            return dal.GetUpdate(bullGrassquarterly);
        }
        public bool DeleteByGroupID(int Bull_GrassQuarterlyID)
        {
            return dal.DeleteByGroupID(Bull_GrassQuarterlyID);
        }
        public M_Bull_GrassQuarterly GetSelect(int Bull_GrassQuarterlyID)
        {
            return dal.GetSelect(Bull_GrassQuarterlyID);
        }
        /// <summary>
        /// Looks a record up by Gid instead of by its own ID; how the match is made is decided in
        /// the data layer.
        /// </summary>
        public M_Bull_GrassQuarterly GetSelectGid(int Gid)
        {
            return dal.GetSelectGid(Gid);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }

        #endregion 
    }
}

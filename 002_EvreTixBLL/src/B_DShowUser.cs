/*
 * Business-layer wrapper for DShowUser records. Every method hands its arguments to one shared
 * data-access object and returns its result unchanged. Besides ID-based operations, it offers
 * condition-based delete and select calls that take SQL text fragments.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// DShowUser 的摘要说明
    /// </summary>
    public class B_DShowUser
    {
        /// <summary>
        /// Created once by the factory and shared by all instances.
        /// </summary>
        private static readonly ID_DShowUser dal = DALFactory.IDal.CreateDShowUser();
        public B_DShowUser ()
        {
           
        }

        #region 基础方法
	    public int  GetInsert(M_DShowUser dShowUser)
        {
            return dal.GetInsert(dShowUser);
        }
        public bool GetUpdate(M_DShowUser dShowUser)
        {
            return dal.GetUpdate(dShowUser);
        }
        /// <summary>
        /// Returns only a success flag, while GetInsert returns an int.
        /// </summary>
        public bool InsertUpdate(M_DShowUser dShowUser)
        {
            return dal.InsertUpdate(dShowUser);
        }
        public bool GetDelete(int DShowUserID)
        {
            return dal.GetDelete(DShowUserID);
        }
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        public M_DShowUser GetSelect(int DShowUserID)
        {
            return dal.GetSelect(DShowUserID);
        }
        /// <summary>
        /// strSQL is the condition, strSelect the column list and Orderby the ordering;
        /// SelectGetNode in B_WapArticle passes " * " for all columns in the same call shape.
        /// </summary>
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

/*
 * Business-layer wrapper for forum records. Every public method passes its arguments straight to
 * one data-access object and returns that object's result unchanged, with no checks or caching of
 * its own. That data-access object is built once by the factory and shared by all instances, so
 * the constructor does no work and no call order is required.
 */
using EvreTix.Common;
using System.Data;
using System.Collections;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Collections.Generic;

namespace EvreTix.BLL
{
	public class B_BBS_Forums
	{
		public B_BBS_Forums()
		{}

		public int GetInsert(M_BBS_Forums bbsForums)
		{
			return dal.GetInsert(bbsForums); 
		}
       public DataTable GetAllForumsByGroupId(int groupID)
       {
           return dal.GetAllForumsByGroupId(groupID);
       }
		public bool GetUpdate(M_BBS_Forums bbsForums)
		{
			return dal.GetUpdate(bbsForums);
		}

		public bool DeleteByGroupID(int BBS_ForumsID)
		{
			return dal.DeleteByGroupID(BBS_ForumsID);
		}
        //查询今天发帖数量
        public int SelectTodayThreadNum() 
        {
            return dal.SelectTodayThreadNum();
        }

		public M_BBS_Forums GetSelect(int BBS_ForumsID)
		{
			return dal.GetSelect(BBS_ForumsID);
		}

		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        public void Claer_All()
        {
            dal.Claer_All();
        }

        public DataTable GetSelectByGroupID(int GroupID)
        {
            return dal.GetSelectByGroupID(GroupID);
        }
        public IList<M_BBS_Forums> GetListByGroupID(int ParentID)
        {
            return dal.GetListByGroupID(ParentID);
        }
        public void DeleteForumByFid(int id)
        {
            dal.DeleteForumByFid(id);
        }
        /// <summary>
        /// Unlike the single-argument overload, this one returns nothing, so the caller gets no
        /// success flag; the type string is handed to the data layer untouched.
        /// </summary>
        public void GetUpdate(M_BBS_Forums bbsforums, string type)
        {
            dal.GetUpdate(bbsforums, type);
        }

		private static readonly ID_BBS_Forums dal=EvreTix.DALFactory.IDal.CreateBBS_Forums();
	} 
}

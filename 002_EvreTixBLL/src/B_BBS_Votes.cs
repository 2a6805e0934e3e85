/*
 * Thin business layer for votes: every public method hands its argument to the matching
 * data-access call and returns that result unchanged.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_BBS_Votes
    {
        /// <summary>
        /// Built once from the factory when the type is first used and shared by all instances, so
        /// constructing this class costs nothing.
        /// </summary>
        private static readonly ID_BBS_Votes dal = DALFactory.IDal.CreateBBS_Votes();
        public B_BBS_Votes()
        { }

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_BBS_Votes bbsVotes)
        {
            return dal.GetInsert(bbsVotes);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(M_BBS_Votes bbsVotes)
        {
            return dal.GetUpdate(bbsVotes);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_VotesID)
        {
            return dal.DeleteByGroupID(BBS_VotesID);
        }

        /// <summary>
        /// 获取单个
        /// </summary>
        public M_BBS_Votes GetSelect(int BBS_VotesID)
        {
            return dal.GetSelect(BBS_VotesID);
        }

        /// <summary>
        /// 获取全部
        /// </summary>
        public DataTable Select_All()
        {
            // Returns a DataTable rather than models, so callers read columns by name.
            return dal.Select_All();
        }
    }
}

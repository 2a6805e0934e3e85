/*
 * Forwards forum rank operations, including a lookup by role, to a shared data-access object. Each
 * result comes back as the data layer produces it.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Ranks 的摘要说明
    /// </summary>
    public class B_BBS_Ranks
    {
        /// <summary>
        /// Static and readonly, so one factory-made instance serves all callers. With the empty
        /// constructor, instances of this class hold no state.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_Ranks dal = EvreTix.DALFactory.IDal.CreateBBS_Ranks();
        public B_BBS_Ranks()
        {
        }

        public int GetInsert(M_BBS_Ranks bbsRanks)
        {
            return dal.GetInsert(bbsRanks);
        }
        //修改
        public bool GetUpdate(M_BBS_Ranks bbsRanks)
        {
            return dal.GetUpdate(bbsRanks);
        }

        /// <summary>
        /// 根据ID查询用户组等级
        /// </summary>
        /// <param name="BBS_RanksID">等级ID</param>
        /// <returns></returns>
        public M_BBS_Ranks GetSelect(int BBS_RanksID)
        {
            return dal.GetSelect(BBS_RanksID);
        }

        /// <summary>
        /// 查询所有等级信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }

        /// <summary>
        /// 根据角色ID查询论坛等级
        /// </summary>
        /// <param name="RoleID">角色ID</param>
        /// <returns></returns>
        public DataTable Select_RoleID(int RoleID)
        {
            // The role ID goes to the data layer as given. The result is a table rather than one
            // entity, so it can hold zero or several rank rows.
            return dal.Select_RoleID(RoleID);
        }

        /// <summary>
        /// 根据等级id删除数据
        /// </summary>
        /// <param name="BBS_RanksID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int BBS_RanksID)
        {
            return dal.DeleteByGroupID(BBS_RanksID);
        }
    }
}

/*
 * Forwards forum reputation-level operations to a shared data-access object. Each method is a
 * one-line pass-through with no validation, so this layer enforces no rule on IDs or entity
 * fields.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Reputation 的摘要说明
    /// </summary>
    public class B_BBS_Reputation
    {
        /// <summary>
        /// One factory-created data-access object, made when the type initializes and shared by all
        /// instances.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_Reputation dal = EvreTix.DALFactory.IDal.CreateBBS_Reputation();
        public B_BBS_Reputation()
        {
        }


        public int GetInsert(M_BBS_Reputation bbsReputation)
        {
            return dal.GetInsert(bbsReputation);
        }
        //修改
        public bool GetUpdate(M_BBS_Reputation bbsReputation)
        {
            return dal.GetUpdate(bbsReputation);
        }
        /// <summary>
        /// 根据ID删除论坛梯度
        /// </summary>
        /// <param name="BBS_ReputationID">ID</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int BBS_ReputationID)
        {
            // Deletes by the given reputation ID and returns the data layer's bool as is.
            return dal.DeleteByGroupID(BBS_ReputationID);
        }
        /// <summary>
        /// 根据ID查询论坛梯度
        /// </summary>
        /// <param name="BBS_ReputationID">ID</param>
        /// <returns></returns>
        public M_BBS_Reputation GetSelect(int BBS_ReputationID)
        {
            return dal.GetSelect(BBS_ReputationID);
        }
        /// <summary>
        /// 查询所有论坛梯度
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

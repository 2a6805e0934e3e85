using System.Data;
using EvreTix.DALFactory;
using EvreTix.SQLDAL;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
	/// <summary>
	/// 业务逻辑层
	/// </summary>
    public class B_CUser
    {
        /// <summary>
        /// One data-access object is shared by all B_CUser instances, created once by the factory
        /// when the type is first used.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_CUser dal = EvreTix.DALFactory.IDal.CreateCUser();
        public B_CUser()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_CUser cUser)
        {
           return dal.GetInsert(cUser);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_CUser cUser)
        {
           return dal.GetUpdate(cUser);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool DeleteByGroupID(int CUserID)
        {
           // Takes a single CUserID and forwards it unchanged; no check on zero or negative IDs
           // happens here.
           return dal.DeleteByGroupID(CUserID);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_CUser GetSelect(int CUserID)
        {
            return dal.GetSelect(CUserID);
        }
        /// <summary>
        /// 无条件查询所有字段
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

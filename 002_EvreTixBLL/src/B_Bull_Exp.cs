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
    public class B_Bull_Exp
    {
        /// <summary>
        /// One data-access object is built by the factory when the type is first used and shared by
        /// every B_Bull_Exp instance, so all calls go through the same dal.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Bull_Exp dal = EvreTix.DALFactory.IDal.CreateBull_Exp();
        public B_Bull_Exp()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_Bull_Exp bullExp)
        {
           // Returns whatever int the data layer gives back for the insert; this class adds no
           // checks of its own.
           return dal.GetInsert(bullExp);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_Bull_Exp bullExp)
        {
           return dal.GetUpdate(bullExp);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool DeleteByGroupID(int Bull_ExpID)
        {
           return dal.DeleteByGroupID(Bull_ExpID);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_Bull_Exp GetSelect(int Bull_ExpID)
        {
            return dal.GetSelect(Bull_ExpID);
        }
        /// <summary>
        /// 根据积分名称查询字段
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_Bull_Exp GetSelectbyLevelName(string LevelName)
        {
            // Looks up by level name text rather than by ID; the name is passed through unchanged,
            // so an empty or null name reaches the data layer as is.
            return dal.GetSelectbyLevelName(LevelName);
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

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
    public class B_S_Flolar
    {
        /// <summary>
        /// The data-access object is static and readonly, so all B_S_Flolar instances share it from
        /// first use of the type.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_S_Flolar dal = EvreTix.DALFactory.IDal.CreateS_Flolar();
        public B_S_Flolar()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_S_Flolar sFlolar)
        {
           return dal.GetInsert(sFlolar);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_S_Flolar sFlolar)
        {
           return dal.GetUpdate(sFlolar);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool DeleteByGroupID(int S_FlolarID)
        {
           return dal.DeleteByGroupID(S_FlolarID);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_S_Flolar GetSelect(int S_FlolarID)
        {
            return dal.GetSelect(S_FlolarID);
        }
        /// <summary>
        /// 无条件查询所有字段
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 根据小组名称查询小组
        /// </summary>
        /// <returns></returns>
        public DataTable SelectByName(string name)
        {
            // Returns a table, not one object, so several groups with the same name can come back
            // as well as none.
            return dal.SelectByName(name);
        }
        /// <summary>
        /// 根据小组类型显示
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable SelectByType(int type)
        {
            // type is an int filter passed unchanged; the result may hold zero or many rows.
            return dal.SelectByType(type);
        }
    }
}

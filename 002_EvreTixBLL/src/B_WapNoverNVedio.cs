using EvreTix.DALFactory;
using EvreTix.SQLDAL;
using EvreTix.IDAL;
using System.Collections.Generic;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public class B_WapNoverNVedio
    {
        /// <summary>
        /// Public, static and not readonly: any code can swap this instance, and the change affects
        /// every B_WapNoverNVedio user.
        /// </summary>
        public static ID_WapNoverNVedio dal = IDal.CreateWapNoverNVedio();

        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_WapNoverNVedio NoverNVedio)
        {
            return dal.GetInsert(NoverNVedio);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_WapNoverNVedio noverNvedio)
        {
            return dal.GetUpdate(noverNvedio);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDelete(int id)
        {
            return dal.GetDelete(id);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_WapNoverNVedio GetSelectByid(int id)
        {
            return dal.GetSelectByid(id);
        }
        /// <summary>
        /// 查询所有小说视频
        /// </summary>
        /// <returns></returns>
        public List<M_WapNoverNVedio> GetSelectAll()
        {
            return dal.GetSelectAll();
        }
        /// <summary>
        /// 根据类型查询小说视频
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<M_WapNoverNVedio> GetSelectType(string type)
        {
            // type is a string filter passed as given; an empty string goes to the data layer
            // unchanged.
            return dal.GetSelectType(type);
        }
        /// <summary>
        /// 根据名字查询小说或视频
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public M_WapNoverNVedio GetSelectByName(string name, string type)
        {
            // Name and type are both passed, so the same name can be looked up separately under
            // each type.
            return dal.GetSelectByName(name, type);
        }
    }
}

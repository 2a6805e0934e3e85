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
    public class B_WapForum_Class
    {
        /// <summary>
        /// Unlike the other classes here, this dal field is public and not readonly, so any code
        /// can read it or replace the shared instance for every caller.
        /// </summary>
        public static ID_WapForum_Class dal = IDal.CreateWapForumClass();

        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_WapForum_Class M_WapForum_class)
        {
            return dal.GetInsert(M_WapForum_class);
        }

        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_WapForum_Class wapClass)
        {
            return dal.GetUpdate(wapClass);
        }

        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>

        public bool GetDelete(int id)
        {
            return dal.GetDelete(id);
        }

        /// <summary>
        /// 根据ID查询一个对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_WapForum_Class GetSelectByid(int id)
        {
            return dal.GetSelectByid(id);
        }

        /// <summary>
        /// 查询所有字段
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<M_WapForum_Class> GetSelectAll()
        {
            // Returns typed M_WapForum_Class objects instead of a DataTable, so callers read
            // properties rather than column names.
            return dal.GetSelectAll();
        }

        /// <summary>
        /// 根据栏目ID查询其下的论坛类型
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        public List<M_WapForum_Class> GetSelectByclassId(int classId)
        {
            // classId is the parent column ID; the result lists every forum type registered under
            // it.
            return dal.GetSelectByclassId(classId);
        }

        /// <summary>
        /// 根据栏目名称查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public M_WapForum_Class GetSelectByName(string name)
        {
            // Returns a single object, so only one match for the name comes back to the caller.
            return dal.GetSelectByName(name);
        }
    }
}

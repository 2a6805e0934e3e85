using System.Collections.Generic;
using System.Web;

using EvreTix.DALFactory;
using EvreTix.SQLDAL;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public class B_WapForum_Post
    {
        /// <summary>
        /// The dal field is public, static and not readonly, so replacing it changes the data
        /// access for every B_WapForum_Post caller.
        /// </summary>
        public static ID_WapForum_Post dal = IDal.CreateWapForumPost();

        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_WapForum_Post post)
        {
            return dal.GetInsert(post);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_WapForum_Post post)
        {
            return dal.GetUpdate(post);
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
        public M_WapForum_Post GetSelectByid(int id)
        {
            return dal.GetSelectByid(id);
        }
        /// <summary>
        /// 查询所有对象
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<M_WapForum_Post> GetSelectAll()
        {
            return dal.GetSelectAll();
        }
        /// <summary>
        /// 根据论坛i查询所有论坛内容
        /// </summary>
        /// <param name="classid"></param>
        /// <returns></returns>
        public List<M_WapForum_Post> GetSelectByClass(int classid)
        {
            // classid is the forum class ID; the result holds every post in that forum.
            return dal.GetSelectByClass(classid);
        }
        /// <summary>
        /// 根据数量查询热帖
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public List<M_WapForum_Post> GetSelectBast(int length)
        {
            // length caps how many hot posts come back; how they are ranked is decided in the data
            // layer.
            return dal.GetSelectBast(length);
        }
        /// <summary>
        /// 根据数量查询新帖
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public List<M_WapForum_Post> GetSelectNew(int length)
        {
            // length caps how many new posts come back; how they are ordered is decided in the
            // data layer.
            return dal.GetSelectNew(length);
        }
    }
}

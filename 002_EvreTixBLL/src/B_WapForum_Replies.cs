using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// Business wrapper for forum replies. Every call passes straight to the data layer.
    /// </summary>
    public class B_WapForum_Replies
    {
        /// <summary>
        /// Public, static and not readonly, so any code can swap this data layer for every caller.
        /// </summary>
        public static ID_WapForum_Replies dal = EvreTix.DALFactory.IDal.CreateWapForumReplies();
        /// <summary>
        /// 插入回复到数据库中
        /// </summary>
        /// <param name="replies"></param>
        /// <returns></returns>
        public int GetInsert(M_WapForum_Replies replies)
        {
            return dal.GetInsert(replies);
        }

        /// <summary>
        /// 更新回复的数据
        /// </summary>
        /// <param name="replies"></param>
        /// <returns></returns>
        public bool GetUpdate(M_WapForum_Replies replies)
        {
            return dal.GetUpdate(replies);

        }

        /// <summary>
        /// 根据回复的Id删除数据库中的数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDelect(int id)
        {
            // Deletes one reply by its id. The outcome comes back as a bool.
            return dal.GetDelect(id);
        }

        /// <summary>
        /// 根据回复的ID来获取回复的类的实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_WapForum_Replies GetSelectById(int id)
        {
            return dal.GetSelectById(id);

        }

        /// <summary>
        /// 获取所有的回复
        /// </summary>
        /// <returns></returns>
        public List<M_WapForum_Replies> GetSelectAll()
        {
            return dal.GetSelectAll();

        }
        /// <summary>
        /// 根据发表Id获取对应的回复信息
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public List<M_WapForum_Replies> GetSelectByPostId(int postid)
        {
            // Returns only the replies that belong to the given post id.
            return dal.GetSelectByPostId(postid);
        }
    }
}

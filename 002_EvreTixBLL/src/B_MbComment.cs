/*
 * Business-layer facade for MbComment records, with insert, update, delete, single and full reads,
 * queries by target and by user, and a bulk read-flag update. Each method forwards its arguments
 * unchanged to one static data-access object that the DAL factory builds once for all instances.
 * It returns that object's result directly, so filtering, validation and the meaning of the int
 * codes all live in the data layer.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Web;
using EvreTix.SQLDAL;
using EvreTix.Common;
using EvreTix.Model.Content;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_MbComment
    {
        /// <summary>
        /// Shared by every B_MbComment instance and created on first use of the class.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_MbComment dal = EvreTix.DALFactory.IDal.CreateMbComment();
        public B_MbComment()
        {
        }

        #region 增、删、改


        #region ==========增 - public int GetInsert(M_MbComment mbComment)==========
        /// <summary>
        /// 增加新记录
        /// </summary>
        public int GetInsert(M_MbComment mbComment)
        {
            return dal.GetInsert(mbComment);
        }
        #endregion


        #region ==========改 - public bool GetUpdate(M_MbComment mbComment)==========
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool GetUpdate(M_MbComment mbComment)
        {
            return dal.GetUpdate(mbComment);
        }
        #endregion


        #region ==========删-DeleteByGroupID(int MbCommentID)==========

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DeleteByGroupID(int MbCommentID)
        {
            return dal.DeleteByGroupID(MbCommentID);
        }

        #endregion

        #endregion


        #region ========查===============================


        #region ==========查-public M_MbComment GetSelect(int MbCommentID)==========
        /// <summary>
        /// 根据ID获取记录
        /// </summary>
        public M_MbComment GetSelect(int MbCommentID)
        {
            return dal.GetSelect(MbCommentID);
        }
        #endregion


        #region ========查-选择全部记录===============================
        /// <summary>
        /// 选择全部记录
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion

        #region 查询评论挑战信息
        /// <summary>
        /// 查询评论挑战信息
        /// </summary>
        /// <param name="TipId">模板ID</param>
        /// <param name="UserId">用户ID</param>
        /// <returns></returns>
        public DataTable GetSelectByTopid(int TipId,int UserId,int type)
        {
            // TipId, UserId and type go to the data layer in the same order; type is not described
            // in the doc comment and is passed through without interpretation.
            return dal.GetSelectByTopid(TipId,UserId,type);
        }
        #endregion

        #region 查询用户评论信息
        /// <summary>
        /// 查询用户评论信息
        /// </summary>
        /// <param name="userid">UserID</param>
        /// <param name="type">Type</param>
        /// <param name="isReader">是否显示已读内容</param>
        /// <returns>DataTable</returns>
        public DataTable GetSelectByUserAndType(int userid, int type,int isReader)
        {
            // isReader is an int flag, not a bool, and its values are interpreted only by the data
            // layer.
            return dal.GetSelectByUserAndType(userid, type,isReader);
        }
        #endregion

        #region 更新是否已读
        /// <summary>
        /// 更新是否已读
        /// </summary>
        /// <param name="userid"> 用户ID</param>
        /// <param name="isRead">是否已读</param>
        /// <param name="type">类型</param>
        /// <returns>bool</returns>
        public bool UpdateIsRead(int userid,int isRead,int type)
        {
            // The argument order here is userid, isRead, type, which differs from the query above
            // (userid, type, isReader), so callers must keep the positions straight.
            return dal.UpdateIsRead(userid, isRead, type);
        }
        #endregion

        #endregion
    }
}

using System;
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL.Shop;
using EvreTix.Model.Shop;

namespace EvreTix.BLL.Shop
{
    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public class B_MobileSMS
    {
        /// <summary>
        /// A single static, readonly data-access object serves every B_MobileSMS instance from the
        /// first use of the type.
        /// </summary>
        private static readonly ID_MobileSMS dal = IDal.CreateMobileSMS();
        public B_MobileSMS()
		{		}

        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_MobileSMS mobileSMS)
        {
            return dal.GetInsert(mobileSMS);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_MobileSMS mobileSMS)
        {
            return dal.GetUpdate(mobileSMS);
        }
        /// <summary>
        /// 根据userid查询实体
        /// </summary>
        /// <param name="uRLRewriterID"></param>
        /// <returns></returns>
        public M_MobileSMS GetSelectByuserId(int userId)
        {
            // Looks up by user ID rather than message ID; only one entity is returned even if the
            // user has several messages.
            return dal.GetSelectByuserId(userId);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_MobileSMS GetSelect(int messageId)
        {
            return dal.GetSelect(messageId);
        }
        /// <summary>
        /// 查询被抢手机验证
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="Proid"></param>
        /// <param name="sendtime"></param>
        /// <returns></returns>
        public DataTable SelectSmsInfo(int UserID, int Proid, System.DateTime sendtime)
        {
            // Filters on user, product and send time together; returns a table, so zero or many
            // rows are possible.
            return dal.SelectSmsInfo(UserID, Proid, sendtime);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="MessageId"></param>
        /// <returns></returns>
        public bool DeleteByMessageId(int MessageId)
        {
            // Deletes by message ID; the bool result is whatever the data layer reports.
            return dal.DeleteByMessageId(MessageId);
        }
    }
}

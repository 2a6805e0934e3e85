/*
 * Forwards M_SUser record operations to a data-access object that the factory creates when the
 * class is first used; all instances share it. Besides single-record insert, update, combined
 * insert-or-update, delete and fetch by ID, it passes caller-built condition, column and ordering
 * strings straight to the data layer for filtered deletes and queries.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_SUser
    {
        private static readonly EvreTix.IDAL.ID_SUser dal = EvreTix.DALFactory.IDal.CreateSUser();

        public B_SUser() { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_SUser sUser)
        {
            return dal.GetInsert(sUser);
        }
    	
    	/// <summary>
    	/// 更新一条数据
    	/// </summary>
        public bool GetUpdate(M_SUser sUser)
        {
            return dal.GetUpdate(sUser);
        }
        /// <summary>
        /// 插入或者更新数据
        /// </summary>
        public bool InsertUpdate(M_SUser sUser)
        {
            // Whether a row is inserted or updated is decided entirely in the data layer; this
            // method only returns its flag.
            return dal.InsertUpdate(sUser);
        }     
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int SUserID)
        {
            return dal.GetDelete(SUserID);
        }
        public bool Delete_Where(string strSQL)
        {
            // The condition string reaches the data layer exactly as the caller wrote it; nothing
            // is added, checked or escaped here.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
      	/// 得到一个对象实体
      	/// </summary>
        public M_SUser GetSelect(int SUserID)
        {
            return dal.GetSelect(SUserID);
        }
        
        /// <summary>
        /// 根据查询条件返回表
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <param name="strSelect">查询字段</param>
        /// <param name="Orderby">排序方式</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // Condition, selected columns and ordering are three separate strings, each passed on
            // unchanged.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        } 
        /// <summary>
        /// 返回表
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        } 
    }
}

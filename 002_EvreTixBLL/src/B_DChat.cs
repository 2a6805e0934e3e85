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
    public class B_DChat
    {
        /// <summary>
        /// The data-access object is static and readonly, so every B_DChat instance uses the same
        /// one for the life of the application.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_DChat dal = EvreTix.DALFactory.IDal.CreateDChat();
        public B_DChat()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public bool GetInsert(M_DChat dChat)
        {
           return dal.GetInsert(dChat);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_DChat dChat)
        {
           return dal.GetUpdate(dChat);
        }
        /// <summary>
        /// 修改一条数据,如果没有就插入,DChatID小于1则新增
        /// </summary>
        public bool InsertUpdate(M_DChat dChat)
        {
            // Callers choose between insert and update through DChatID: below 1 creates a new row,
            // any other value targets that row.
            return dal.InsertUpdate(dChat);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool GetDelete(int DChatID)
        {
           return dal.GetDelete(DChatID);
        }
        /// <summary>
        /// 同时删除Where字句的内容
        /// </summary>
        /// <param name="DChatID"></param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            // strSQL goes to the data layer as the condition text with nothing added here.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_DChat GetSelect(int DChatID)
        {
            return dal.GetSelect(DChatID);
        }
        /// <summary>
        /// 查询字段
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL,string strSelect,string Orderby)
        {
            // strSelect picks the columns and Orderby the sort, both passed through as given
            // together with the condition in strSQL.
            return dal.Select_Where(strSQL, strSelect, Orderby);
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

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
    public class B_SNum
    {
        /// <summary>
        /// One static, readonly data-access object serves every B_SNum instance; it is created once
        /// by the factory.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_SNum dal = EvreTix.DALFactory.IDal.CreateSNum();

        public B_SNum()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_SNum sNum)
        {
           return dal.GetInsert(sNum);
        }
        /// <summary>
        /// key is forwarded exactly as given; no trimming or empty check is done here, so an empty
        /// key reaches the data layer unchanged.
        /// </summary>
        public DataTable LikeSelect_All(string key)
        {
            return dal.LikeSelect_All(key);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_SNum sNum)
        {
            return dal.GetUpdate(sNum);
        }
        /// <summary>
        /// 修改一条数据,如果没有就插入,有ID就修改,小于1则新增
        /// </summary>
        public bool InsertUpdate(M_SNum sNum)
        {
            // SNumID below 1 makes this an insert; any other value updates the row with that ID.
            return dal.InsertUpdate(sNum);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool GetDelete(int SNumID)
        {
           return dal.GetDelete(SNumID);
        }
        /// <summary>
        /// 同时删除Where字句的内容
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            // strSQL is passed to the data layer as the condition text, with nothing added to it
            // here.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="SNumID"></param>
        /// <returns></returns>
        public M_SNum GetSelect(int SNumID)
        {
            return dal.GetSelect(SNumID);
        }
        /// <summary>
        /// 查询字段
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // Column list, condition and sort order are all passed through unchanged in that
            // order.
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

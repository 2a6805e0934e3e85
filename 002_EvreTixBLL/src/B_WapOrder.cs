/*
 * Forwards M_WapOrder record operations to a data-access object held in a static field. GetMain is
 * the only method with logic of its own. It turns a main-node string and a position code into a
 * query condition and returns the matching rows, sorted by OrderID and then O_ID, both descending.
 * The other methods pass their arguments and results through unchanged.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_WapOrder
    {
        private static readonly EvreTix.IDAL.ID_WapOrder dal = EvreTix.DALFactory.IDal.CreateWapOrder();

        public B_WapOrder() { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_WapOrder wapOrder)
        {
            return dal.GetInsert(wapOrder);
        }
    	
    	/// <summary>
    	/// 得到一个对象实体
    	/// </summary>
        public DataTable GetMain(string MainNode,int type)
        {
            // Stays empty for any type other than 1, 2 or 3, so the query then ignores Postion and
            // returns every row of the node.
            string type1="";
            //type1 == 1表示排序导航
            //type1 == 2表示排序底部
            //type1 == 3表示排序所有
            switch(type){
                case 1:
                    type1 += " and Postion=1 ";
                    break;
                case 2:
                    type1 += " and Postion=2 ";
                    break;
                case 3:
                    type1 += " and Postion=3 ";
                    break;
 
            }
            int mainNodeId;
            // A MainNode that is null, empty or not an integer leaves mainNodeId at 0, so the
            // query asks for MainNode=0 instead of failing.
            int.TryParse(MainNode, out mainNodeId);
            
           // Only the parsed integer goes into the condition, never the raw string. For MainNode
           // "12" and type 2 the condition reads " MainNode=12 and Postion=2 ".
           return  dal.Select_Where(" MainNode=" + mainNodeId+type1, "*", "OrderID desc,O_ID desc");
            
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_WapOrder wapOrder)
        {
            return dal.GetUpdate(wapOrder);
        }
        /// <summary>
        /// 插入或者更新数据
        /// </summary>
        public bool InsertUpdate(M_WapOrder wapOrder)
        {
            return dal.InsertUpdate(wapOrder);
        }     
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int WapOrderID)
        {
            return dal.GetDelete(WapOrderID);
        }
        public bool Delete_Where(string strSQL)
        {
            // The condition is forwarded as written, so the caller must build a complete filter.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
      	/// 得到一个对象实体
      	/// </summary>
        public M_WapOrder GetSelect(int WapOrderID)
        {
            return dal.GetSelect(WapOrderID);
        }
        
        /// <summary>
        /// 根据查询条件返回表
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <param name="strSelect">查询字段</param>
        /// <param name="Orderby">排序方式</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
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

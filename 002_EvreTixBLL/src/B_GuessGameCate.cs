/*
 * Business-layer wrapper for guess-activity game types. Insert, update, delete, single-record
 * fetch and table queries are each passed straight to one shared data-access object, and its
 * results are returned unchanged. No validation, caching or transaction handling happens here, so
 * callers depend entirely on how the data layer behaves.
 */
using System.Data;
using EvreTix.Common;
using System.Data.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
	/// <summary>
	/// 竞猜活动游戏类型
	/// </summary>
    public class B_GuessGameCate
	{
        /// <summary>
        /// Static and shared by all instances; the factory creates it once, when the type is
        /// initialised.
        /// </summary>
        private static readonly ID_GuessGameCate dal = IDal.CreateGuessGameCate();
		public B_GuessGameCate()
		{}
        #region  BasicMethod
        /// <summary>
        /// 增加竞猜游戏类型
        /// </summary>
        /// <param name="guessGameCate">竞猜游戏类型</param>
        public int GetInsert(M_GuessGameCate guessGameCate)
        {
            // Returns the data layer's int unchanged; what that number means is decided there.
            return dal.GetInsert(guessGameCate);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="guessGameCate">竞猜游戏类型</param> 
        public bool GetUpdate(M_GuessGameCate guessGameCate)
        {
            return dal.GetUpdate(guessGameCate);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="GuessGameCateID">竞猜游戏类型ID</param>
        public bool GetDelete(int GuessGameCateID)
        {
            return dal.GetDelete(GuessGameCateID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="GuessGameCateID">竞猜游戏类型ID</param>
        public M_GuessGameCate GetSelect(int GuessGameCateID)
        {
            return dal.GetSelect(GuessGameCateID);
        }

        /// <summary>
        /// 通过条件查询信息，用于列表绑定
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <param name="strSelect">要查询的列</param>
        /// <param name="Orderby">排序条件</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The three strings pass through exactly as given; the data layer decides how they are
            // combined into a query.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }

        /// <summary>
        /// 查询全部信息
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion  BasicMethod

       
    }
}

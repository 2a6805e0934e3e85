/*
 * Wraps GuessBet records for callers. Each method forwards its arguments to one shared data-access
 * object and returns whatever it gives back, with no checks or changes in between. Besides the
 * ID-based calls, it passes caller-built condition, column and order strings through untouched.
 */
using System.Data;
namespace EvreTix.BLL
{
	/// <summary>
	/// 类B_GuessBet 的摘要说明
	/// </summary>
	public class B_GuessBet
	{
		/// <summary>
		/// Built once on first use of the class and shared by all instances. A factory failure
		/// makes every use of this class throw.
		/// </summary>
		private static readonly EvreTix.IDAL.ID_GuessBet dal=EvreTix.DALFactory.IDal.CreateGuessBet();
		public B_GuessBet()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_GuessBet guessBet)
        {
            return dal.GetInsert(guessBet);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_GuessBet guessBet)
        {		
                return dal.GetUpdate(guessBet);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_GuessBet guessBet)
        {		
                return dal.InsertUpdate(guessBet);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int GuessBetID)
        {		
            return dal.GetDelete(GuessBetID);
        }

        /// <summary>
        /// The condition string reaches the data layer exactly as given, so its form is whatever
        /// that layer expects.
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_GuessBet GetSelect(int GuessBetID)
        {		
            return dal.GetSelect(GuessBetID);
        }

        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        /// <summary>
        /// 获得所有GuessBet数据列表
        /// </summary>
        public DataTable Select_All()
        {		
            return dal.Select_All();
        }
	}
}

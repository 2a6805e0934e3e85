/*
 * Gives callers insert, update, delete-by-ID, single-record and whole-table operations on
 * Bull_InfoList records. Each call goes straight to one shared data-access object, with no checks,
 * and its result comes back unchanged.
 */
using System.Data;
namespace EvreTix.BLL
{
	/// <summary>
	/// 类B_Bull_InfoList 的摘要说明
	/// </summary>
	public class B_Bull_InfoList
	{
		/// <summary>
		/// Created once by the factory when the class is first used, and shared by every instance.
		/// If the factory throws, the type initializer fails, and every later use of this class
		/// throws as well.
		/// </summary>
		private static readonly EvreTix.IDAL.ID_Bull_InfoList dal=EvreTix.DALFactory.IDal.CreateBull_InfoList();
		public B_Bull_InfoList()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Bull_InfoList bullInfolist)
        {
            return dal.GetInsert(bullInfolist);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Bull_InfoList bullInfolist)
        {		
                return dal.GetUpdate(bullInfolist);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int Bull_InfoListID)
        {		
            return dal.DeleteByGroupID(Bull_InfoListID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Bull_InfoList GetSelect(int Bull_InfoListID)
        {		
            return dal.GetSelect(Bull_InfoListID);
        }
        /// <summary>
        /// 获得所有Bull_InfoList数据列表
        /// </summary>
        public DataTable Select_All()
        {		
            return dal.Select_All();
        }
	}
}

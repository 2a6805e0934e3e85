/*
 * Offers insert, update, delete-by-ID, single-record and whole-table calls for Room_Object
 * records. Each call is handed unchanged to one shared data-access object, and its result is
 * returned as is.
 */
using System.Data;
namespace EvreTix.BLL
{
	/// <summary>
	/// 类B_Room_Object 的摘要说明
	/// </summary>
	public class B_Room_Object
	{
		/// <summary>
		/// Created by the factory once, when the class is first touched, and shared by all
		/// instances. If creation throws, this class becomes unusable.
		/// </summary>
		private static readonly EvreTix.IDAL.ID_Room_Object dal=EvreTix.DALFactory.IDal.CreateRoom_Object();
		public B_Room_Object()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Room_Object roomObject)
        {
            return dal.GetInsert(roomObject);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Room_Object roomObject)
        {		
                return dal.GetUpdate(roomObject);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int Room_ObjectID)
        {		
            return dal.DeleteByGroupID(Room_ObjectID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Room_Object GetSelect(int Room_ObjectID)
        {		
            return dal.GetSelect(Room_ObjectID);
        }
        /// <summary>
        /// 获得所有Room_Object数据列表
        /// </summary>
        public DataTable Select_All()
        {		
            return dal.Select_All();
        }
	}
}

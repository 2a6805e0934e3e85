/*
 * Forwards M_VRoom record operations to one data-access object, which the factory builds on first
 * use of the class and which all instances share. It offers insert, update, combined
 * insert-or-update, delete and fetch by ID. Filtered deletes and table queries take caller-written
 * condition, column and order strings and pass them to the data layer as given.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_VRoom
    {
        private static readonly EvreTix.IDAL.ID_VRoom dal = EvreTix.DALFactory.IDal.CreateVRoom();

        public B_VRoom() { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_VRoom vRoom)
        {
            return dal.GetInsert(vRoom);
        }
    	
    	/// <summary>
    	/// 更新一条数据
    	/// </summary>
        public bool GetUpdate(M_VRoom vRoom)
        {
            return dal.GetUpdate(vRoom);
        }
        /// <summary>
        /// 插入或者更新数据
        /// </summary>
        public bool InsertUpdate(M_VRoom vRoom)
        {
            // The choice between inserting and updating belongs to the data layer; only its result
            // flag comes back.
            return dal.InsertUpdate(vRoom);
        }     
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int VRoomID)
        {
            return dal.GetDelete(VRoomID);
        }
        public bool Delete_Where(string strSQL)
        {
            // Nothing is added to or checked in the condition string before it reaches the data
            // layer.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
      	/// 得到一个对象实体
      	/// </summary>
        public M_VRoom GetSelect(int VRoomID)
        {
            return dal.GetSelect(VRoomID);
        }
        
        /// <summary>
        /// 根据查询条件返回表
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <param name="strSelect">查询字段</param>
        /// <param name="Orderby">排序方式</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The three strings are forwarded unchanged, so the caller decides the whole filter,
            // column list and ordering.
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

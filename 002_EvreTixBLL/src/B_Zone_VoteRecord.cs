/*
 * Vote-record business layer. Basic CRUD, a full read and a raw SelectWhere go to the shared
 * data-access object. Two lookup overloads build the where text from integer vote and record IDs
 * and send it through that same SelectWhere.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// 投票记录
    /// </summary>
    public class B_Zone_VoteRecord
    {
        /// <summary>
        /// Built once by the factory on first use of the type and shared by all instances.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_VoteRecord dal = EvreTix.DALFactory.IDal.CreateZone_VoteRecord();
        public B_Zone_VoteRecord()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="zoneVoterecord"></param>
        public int GetInsert(EvreTix.Model.M_Zone_VoteRecord zoneVoterecord)
        {

            return dal.GetInsert(zoneVoterecord);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Zone_VoteRecord zoneVoterecord)
        {
            return dal.GetUpdate(zoneVoterecord);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int Zone_VoteRecordID)
        {

            return dal.DeleteByGroupID(Zone_VoteRecordID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Zone_VoteRecord GetSelect(int Zone_VoteRecordID)
        {
            return dal.GetSelect(Zone_VoteRecordID);
        }
        /// <summary>
        /// 获得数据表所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 获得指定条件,排序所有数据
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // Passes the three strings on as given; the two lookups below are built on this same
            // data-access call.
            return dal.SelectWhere(select, where, order);
        }
        public DataTable GetVoteRecordByVid(int vid)
        {
            // For vid 4 the filter is " VID=4" with an empty order string, so every record of that
            // vote comes back in an order not set here.
            return dal.SelectWhere(" * ", " VID=" + vid, "");
        }

        public DataTable GetVoteRecordByVid(int vid,int rid) {
            // Adds the record ID to the filter: vid 4 and rid 9 give " VID=4 and RID=9".
            return dal.SelectWhere(" * ", " VID="+ vid +" and RID="+ rid, "");
        }
        #endregion  BasicMethod
    }
}

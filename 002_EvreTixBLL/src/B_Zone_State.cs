/*
 * Business-layer front for Zone_State records. Besides forwarded CRUD and listing calls, it builds
 * two per-user queries through the data layer's SelectWhere, both ordered by AddTime ascending,
 * with one also limited to ConType 2. A single factory-created data-access object, shared by all
 * instances, serves every call.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_State 的摘要说明
    /// </summary>
    public class B_Zone_State
    {
        /// <summary>
        /// Static and built once by the factory; all methods here use it.
        /// </summary>
        private static readonly ID_Zone_State dal = IDal.CreateZone_State();
        public B_Zone_State()
        {
        }
        public int GetInsert(M_Zone_State zoneState)
        {
            return dal.GetInsert(zoneState);
        }
        public bool GetUpdate(M_Zone_State zoneState)
        {
            return dal.GetUpdate(zoneState);
        }
        public bool DeleteByGroupID(int Zone_StateID)
        {
            return dal.DeleteByGroupID(Zone_StateID);
        }
        public M_Zone_State GetSelect(int Zone_StateID)
        {
            return dal.GetSelect(Zone_StateID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable GetStateByUid(int uid)
        {
            // Selects all columns for one user, oldest first. For example, uid 15 gives the
            // condition " UserID=15" and the order " AddTime asc".
            return dal.SelectWhere(" * ", " UserID=" + uid, " AddTime asc");
        }
        /// <summary>
        /// 轻量级，只用于站点地图
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable SelectWhere(int uid)
        {
            // Same per-user query, additionally limited to ConType 2. For example, uid 15 gives
            // "UserID=15 and ConType=2", still ordered by AddTime ascending.
            return dal.SelectWhere("*", "UserID=" + uid + " and ConType=2", "AddTime asc");
        }
    }
}

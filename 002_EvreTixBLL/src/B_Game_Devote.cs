/*
 * Business-layer front for Game_Devote records. It has the forwarded CRUD and listing calls, plus
 * a lookup by user and group ID, each sent unchanged to a shared data-access object from the
 * factory.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Devote 的摘要说明
    /// </summary>
    public class B_Game_Devote
    {
        /// <summary>
        /// Static and readonly; the factory is called once, and all instances use the object it
        /// returns.
        /// </summary>
        private static readonly ID_Game_Devote dal = IDal.CreateGame_Devote();
        public B_Game_Devote()
        {
        }
        public int GetInsert(M_Game_Devote gameDevote)
        {
            return dal.GetInsert(gameDevote);
        }
        public bool GetUpdate(M_Game_Devote gameDevote)
        {
            return dal.GetUpdate(gameDevote);
        }
        public bool DeleteByGroupID(int Game_DevoteID)
        {
            return dal.DeleteByGroupID(Game_DevoteID);
        }
        public M_Game_Devote GetSelect(int Game_DevoteID)
        {
            return dal.GetSelect(Game_DevoteID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable GetDevoteByUidGid(int UID, int GID)
        {
            // The user ID comes first and the group ID second, both passed unchanged. Since both
            // are ints, their order at the call site is not checked by the compiler.
            return dal.GetDevoteByUidGid(UID, GID);
        }
    }
}

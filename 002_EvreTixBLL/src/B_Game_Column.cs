/*
 * Business-layer front for Game_Column records. It offers forwarded CRUD and listing calls, plus a
 * query by attribute and group, all going through one static, factory-created data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Column 的摘要说明
    /// </summary>
    public class B_Game_Column
    {
        /// <summary>
        /// Built once by the factory when the type is first used, and shared by every instance.
        /// </summary>
        private static readonly ID_Game_Column dal = IDal.CreateGame_Column();
        public B_Game_Column()
        {
        }
        public int GetInsert(M_Game_Column gameColumn)
        {
            return dal.GetInsert(gameColumn);
        }
        public bool GetUpdate(M_Game_Column gameColumn)
        {
            return dal.GetUpdate(gameColumn);
        }
        public bool DeleteByGroupID(int Game_ColumnID)
        {
            return dal.DeleteByGroupID(Game_ColumnID);
        }
        public M_Game_Column GetSelect(int Game_ColumnID)
        {
            return dal.GetSelect(Game_ColumnID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable GetColumnsByAttribute(int atid,int gid)
        {
            // The attribute ID and the group ID are forwarded in that order; both are ints, so
            // swapping them at a call site would still compile.
            return dal.GetColumnsByAttribute(atid, gid);
        }
    }
}

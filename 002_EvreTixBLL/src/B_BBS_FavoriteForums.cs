/*
 * Business-layer front for BBS_FavoriteForums records. Insert, update, delete, single-record
 * lookup and full-table listing are each passed unchanged to one data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_FavoriteForums 的摘要说明
    /// </summary>
    public class B_BBS_FavoriteForums
    {
        /// <summary>
        /// The factory builds this object once per type initialisation and all instances share it,
        /// so creating many instances of this class costs nothing extra.
        /// </summary>
        private static readonly ID_BBS_FavoriteForums dal = IDal.CreateBBS_FavoriteForums();
        public B_BBS_FavoriteForums()
        {
        }
        public int GetInsert(M_BBS_FavoriteForums bbsFavoriteforums)
        {
            return dal.GetInsert(bbsFavoriteforums);
        }
        public bool GetUpdate(M_BBS_FavoriteForums bbsFavoriteforums)
        {
            return dal.GetUpdate(bbsFavoriteforums);
        }
        public bool DeleteByGroupID(int BBS_FavoriteForumsID)
        {
            return dal.DeleteByGroupID(BBS_FavoriteForumsID);
        }
        public M_BBS_FavoriteForums GetSelect(int BBS_FavoriteForumsID)
        {
            return dal.GetSelect(BBS_FavoriteForumsID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

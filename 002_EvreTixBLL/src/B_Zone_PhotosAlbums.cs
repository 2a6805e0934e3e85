/*
 * Business-layer front for Zone_PhotosAlbums records. It has forwarded CRUD and listing calls,
 * plus a general select that passes caller-supplied column, condition and order text straight to
 * one static, factory-created data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_PhotosAlbums 的摘要说明
    /// </summary>
    public class B_Zone_PhotosAlbums
    {
        /// <summary>
        /// Created once by the factory and shared by all instances.
        /// </summary>
        private static readonly ID_Zone_PhotosAlbums dal = IDal.CreateZone_PhotosAlbums();
        public B_Zone_PhotosAlbums()
        {
        }
        public int GetInsert(M_Zone_PhotosAlbums zonePhotosalbums)
        {
            return dal.GetInsert(zonePhotosalbums);
        }
        public bool GetUpdate(M_Zone_PhotosAlbums zonePhotosalbums)
        {
            return dal.GetUpdate(zonePhotosalbums);
        }
        public bool DeleteByGroupID(int Zone_PhotosAlbumsID)
        {
            // The album ID goes to the data layer's DeleteByGroupID unchanged.
            return dal.DeleteByGroupID(Zone_PhotosAlbumsID);
        }
        public M_Zone_PhotosAlbums GetSelect(int Zone_PhotosAlbumsID)
        {
            return dal.GetSelect(Zone_PhotosAlbumsID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable SelectWhere(string select,string where,string order)
        {
            // The arguments are columns, condition, then ordering. Each string reaches the data
            // layer as written, so the caller supplies complete SQL fragments.
            return dal.SelectWhere(select, where, order);
        }
    }
}

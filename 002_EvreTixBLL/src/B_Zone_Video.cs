/*
 * Business-layer front for Zone_Video records. Insert, update, delete, single lookup and full
 * listing are each passed unchanged to one shared data-access object created by the factory.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_Video 的摘要说明
    /// </summary>
    public class B_Zone_Video
    {
        /// <summary>
        /// Created once per type initialisation and shared by every instance, so the constructor
        /// needs no setup.
        /// </summary>
        private static readonly ID_Zone_Video dal = IDal.CreateZone_Video();
        public B_Zone_Video()
        {
        }
        public int GetInsert(M_Zone_Video zoneVideo)
        {
            return dal.GetInsert(zoneVideo);
        }
        public bool GetUpdate(M_Zone_Video zoneVideo)
        {
            return dal.GetUpdate(zoneVideo);
        }
        public bool DeleteByGroupID(int Zone_VideoID)
        {
            return dal.DeleteByGroupID(Zone_VideoID);
        }
        public M_Zone_Video GetSelect(int Zone_VideoID)
        {
            return dal.GetSelect(Zone_VideoID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

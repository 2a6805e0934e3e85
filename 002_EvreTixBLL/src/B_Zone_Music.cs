/*
 * Forwards music record operations to a shared data-access object. Each method is a pass-through
 * that returns the data layer's result as is.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_Music 的摘要说明
    /// </summary>
    public class B_Zone_Music
    {
        /// <summary>
        /// Static and readonly: built once by the factory and shared by all instances, so the empty
        /// constructor leaves nothing per instance.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_Music dal = EvreTix.DALFactory.IDal.CreateZone_Music();
        
        public B_Zone_Music()
        {
        }

        //插入
        public int GetInsert(M_Zone_Music zoneMusic)
        {
            return dal.GetInsert(zoneMusic);
        }
        //修改
        public bool GetUpdate(M_Zone_Music zoneMusic)
        {
            return dal.GetUpdate(zoneMusic);
        }
        /// <summary>
        /// 根据ID删除音乐
        /// </summary>
        /// <param name="Zone_MusicID">ID</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Zone_MusicID)
        {
            return dal.DeleteByGroupID(Zone_MusicID);
        }
        /// <summary>
        /// 根据ID查询音乐
        /// </summary>
        /// <param name="Zone_MusicID">音乐ID</param>
        /// <returns></returns>
        public M_Zone_Music GetSelect(int Zone_MusicID)
        {
            // Returns the data layer's entity for the given ID without change.
            return dal.GetSelect(Zone_MusicID);
        }
        /// <summary>
        /// 查询音乐
        /// </summary>
        /// <returns>音乐列表</returns>
        public DataTable Select_All()
        {
            // Returns the full table from the data layer, with no filtering or paging done here.
            return dal.Select_All();
        }
    }
}

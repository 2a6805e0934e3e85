/*
 * Forwards forum advertisement operations to one data-access object. Each method hands its
 * argument straight through and returns the result unchanged, with no checks of its own.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Advertisements 的摘要说明
    /// </summary>
    public class B_BBS_Advertisements
    {
        /// <summary>
        /// Built once by the factory during type initialization and shared by every instance. If
        /// the factory throws, each use of this class fails with a TypeInitializationException.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_Advertisements dal = EvreTix.DALFactory.IDal.CreateBBS_Advertisements();
        public B_BBS_Advertisements()
        {
        }


        public int GetInsert(M_BBS_Advertisements bbsAdvertisements)
        {
            // Returns whatever int the data layer gives for the insert.
            return dal.GetInsert(bbsAdvertisements);
        }
        //修改
        public bool GetUpdate(M_BBS_Advertisements bbsAdvertisements)
        {
            return dal.GetUpdate(bbsAdvertisements);
        }
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="BBS_AdvertisementsID">ID</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int BBS_AdvertisementsID)
        {
            return dal.DeleteByGroupID(BBS_AdvertisementsID);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="BBS_AdvertisementsID">广告ID</param>
        /// <returns></returns>
        public M_BBS_Advertisements GetSelect(int BBS_AdvertisementsID)
        {
            return dal.GetSelect(BBS_AdvertisementsID);
        }
        /// <summary>
        /// 查询所有广告
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

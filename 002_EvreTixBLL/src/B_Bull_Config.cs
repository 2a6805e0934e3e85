/*
 * Business-layer entry point for Bull_Config records. Every public method hands its arguments
 * straight to a data-access object and returns that object's result unchanged, with no checks or
 * caching of its own. The data-access object is built once by the DAL factory and held in a static
 * field, so all instances share it.
 */
using System.Data;
using System.Net.Security;
using System.Web;
using EvreTix.SQLDAL;
using EvreTix.Common;
using EvreTix.Model.Content;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Bull_Config
    {
        /// <summary>
        /// Created once when the class is first used and shared by every instance; which
        /// implementation runs depends on what the factory returns.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Bull_Config dal = EvreTix.DALFactory.IDal.CreateBull_Config();
        public B_Bull_Config()
        {
        }

        #region 增、删、改


        #region ==========增 - public int GetInsert(M_Bull_Config bullConfig)==========
        /// <summary>
        /// 增加新记录
        /// </summary>
        public int GetInsert(M_Bull_Config bullConfig)
        {
            // Returns whatever int the data layer produces for the insert; this class gives that
            // number no further meaning.
            return dal.GetInsert(bullConfig);
        }
        #endregion


        #region ==========改 - public bool GetUpdate(M_Bull_Config bullConfig)==========
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool GetUpdate(M_Bull_Config bullConfig)
        {
            return dal.GetUpdate(bullConfig);
        }
        #endregion


        #region ==========删-DeleteByGroupID(int Bull_ConfigID)==========

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DeleteByGroupID(int Bull_ConfigID)
        {
            // Whatever the data layer treats as the match for this ID is deleted, and its bool is
            // passed back as-is.
            return dal.DeleteByGroupID(Bull_ConfigID);
        }

        #endregion



        #endregion
        #region ========查===============================


        #region ==========查-public M_Bull_Config GetSelect(int Bull_ConfigID)==========
        /// <summary>
        /// 根据ID获取记录
        /// </summary>
        public M_Bull_Config GetSelect(int Bull_ConfigID)
        {
            return dal.GetSelect(Bull_ConfigID);
        }
        #endregion


        #region ========查-选择全部记录===============================
        /// <summary>
        /// 选择全部记录
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion


        #endregion

    }
}

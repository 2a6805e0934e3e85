/*
 * Business-layer wrapper for VResume records. Besides the usual insert, update, delete and
 * lookups, it offers an upsert, a conditional delete and a conditional select. Each method
 * forwards to one static data-access object built by the DAL factory and shared by all instances,
 * returning its result without change.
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
    public class B_VResume
    {
        private static readonly EvreTix.IDAL.ID_VResume dal = EvreTix.DALFactory.IDal.CreateVResume();
        public B_VResume()
        {
        }

        #region 增、删、改


        #region ==========增 - public int GetInsert(M_VResume vResume)==========
        /// <summary>
        /// 增加新记录
        /// </summary>
        public int GetInsert(M_VResume vResume)
        {
            return dal.GetInsert(vResume);
        }
        #endregion


        #region ==========改 - public bool GetUpdate(M_VResume vResume)==========
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool GetUpdate(M_VResume vResume)
        {
            return dal.GetUpdate(vResume);
        }
        #endregion


        #region ==========改 - public bool InsertUpdate(M_VResume vResume)==========
        /// <summary>
        /// 无则增加，有则更新
        /// </summary>
        public bool InsertUpdate(M_VResume vResume)
        {
            // Unlike GetInsert and GetUpdate, this leaves the choice between insert and update to
            // the data layer and reports only a bool.
            return dal.InsertUpdate(vResume);
        }
        #endregion


        #region ==========删-GetDelete(int VResumeID)==========

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool GetDelete(int VResumeID)
        {
            return dal.GetDelete(VResumeID);
        }

        #endregion


        #region ==========删-Delete_Where(string strSQL)==========

        /// <summary>
        /// The strSQL text is handed on unchanged; how it becomes a delete condition is decided by
        /// the data layer.
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }

        #endregion

        #endregion
        #region ========查===============================


        #region ==========查-public M_VResume GetSelect(int VResumeID)==========
        /// <summary>
        /// 根据ID获取记录
        /// </summary>
        public M_VResume GetSelect(int VResumeID)
        {
            return dal.GetSelect(VResumeID);
        }
        #endregion


        #region ==========查-public DataTable Select_Where(string strSQL, string strSelect, string Orderby)==========
        /// <summary>
        /// All three strings are handed to the data layer verbatim and in the same order; this
        /// method does not inspect or combine them.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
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

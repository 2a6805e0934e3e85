/*
 * Business-layer wrapper for S_FloClass records with insert, update, delete, lookups and a
 * read-all. Every method passes through to a single static data-access object from the DAL
 * factory, shared by all instances, and returns its result unmodified.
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
    public class B_S_FloClass
    {
        /// <summary>
        /// Created once per application domain, when the class is first touched.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_S_FloClass dal = EvreTix.DALFactory.IDal.CreateS_FloClass();
        public B_S_FloClass()
        {
        }

        #region 增、删、改


        #region ==========增 - public int GetInsert(M_S_FloClass sFloclass)==========
        /// <summary>
        /// 增加新记录
        /// </summary>
        public int GetInsert(M_S_FloClass sFloclass)
        {
            return dal.GetInsert(sFloclass);
        }
        #endregion


        #region ==========改 - public bool GetUpdate(M_S_FloClass sFloclass)==========
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool GetUpdate(M_S_FloClass sFloclass)
        {
            return dal.GetUpdate(sFloclass);
        }
        #endregion


        #region ==========删-DeleteByGroupID(int S_FloClassID)==========

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DeleteByGroupID(int S_FloClassID)
        {
            return dal.DeleteByGroupID(S_FloClassID);
        }

        #endregion



        #endregion
        #region ========查===============================


        #region ==========查-public M_S_FloClass GetSelect(int S_FloClassID)==========
        /// <summary>
        /// 根据ID获取记录
        /// </summary>
        public M_S_FloClass GetSelect(int S_FloClassID)
        {
            // Looks up a record by numeric ID; the string overload below looks one up by class
            // name instead.
            return dal.GetSelect(S_FloClassID);
        }
        #endregion
        /// <summary>
        /// Selects a record by class name; C# picks this overload whenever a string argument is
        /// passed, so GetSelect("5") searches by name, not by ID 5.
        /// </summary>
        public M_S_FloClass GetSelect(string classname)
        {
            return dal.GetSelect(classname);
        }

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

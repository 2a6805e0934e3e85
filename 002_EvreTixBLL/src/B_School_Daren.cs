/*
 * Forwards School_Daren create, update, delete and query calls to a factory-made data-access
 * object. Results come back as lists of model objects instead of DataTables.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
    public class B_School_Daren
    {
        /// <summary>
        /// Unlike the other wrappers, this field is public and not readonly. Assigning it changes
        /// the store used by every instance.
        /// </summary>
        public static EvreTix.IDAL.ID_School_Daren dal = EvreTix.DALFactory.IDal.CreateSchoolDaren();

        #region 基础方法
        public int GetInsert(M_School_Daren daren)
        {
            return dal.GetInsert(daren);
        }
        public bool GetUpdate(M_School_Daren daren)
        {
            return dal.GetUpdate(daren);
        }
        public bool GetDelete(int id)
        {
            return dal.GetDelete(id);
        }
        public List<M_School_Daren> GetSelectAll()
        {
            return dal.GetSelectAll();
        }
        #endregion

        #region 扩展方法
        /// <summary>
        /// The match on pid is done in the data layer; this method only relays the list.
        /// </summary>
        public List<M_School_Daren> GetSelectByPid(int pid)
        {
            return dal.GetSelectByPid(pid);
        }
        public M_School_Daren GetSelectById(int id)
        {
            return dal.GetSelectById(id);
        }
        #endregion
    }
}

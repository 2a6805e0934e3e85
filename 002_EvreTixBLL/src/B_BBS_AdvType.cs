/*
 * Read-only front for BBS_AdvType records. It lists every row or fetches one by type ID, and each
 * call goes to a factory-created data-access object shared through a static field.
 */
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data;

namespace EvreTix.BLL
{
    public class B_BBS_AdvType
    {
        private static readonly ID_BBS_AdvType dal = IDal.CreateBBS_AdvType();

        public B_BBS_AdvType()
        { }
        #region  BasicMode
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public M_BBS_AdvType GetByID(int typeID)
        {
            return dal.GetByID(typeID);
        }
        #endregion  BasicMode
    }
}

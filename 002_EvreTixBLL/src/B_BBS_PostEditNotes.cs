/*
 * Business-layer front for BBS_PostEditNotes records. Each method forwards its argument unchanged
 * to one factory-created data-access object held in a static field and shared by all instances.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_PostEditNotes 的摘要说明
    /// </summary>
    public class B_BBS_PostEditNotes
    {
        /// <summary>
        /// Created once when the type is initialised. Because it is static, every instance of this
        /// class uses the same data-access object.
        /// </summary>
        private static readonly ID_BBS_PostEditNotes dal = IDal.CreateBBS_PostEditNotes();
        public B_BBS_PostEditNotes()
        {
        }
        public int GetInsert(M_BBS_PostEditNotes bbsPosteditnotes)
        {
            return dal.GetInsert(bbsPosteditnotes);
        }
        public bool GetUpdate(M_BBS_PostEditNotes bbsPosteditnotes)
        {
            return dal.GetUpdate(bbsPosteditnotes);
        }
        public bool DeleteByGroupID(int BBS_PostEditNotesID)
        {
            return dal.DeleteByGroupID(BBS_PostEditNotesID);
        }
        public M_BBS_PostEditNotes GetSelect(int BBS_PostEditNotesID)
        {
            return dal.GetSelect(BBS_PostEditNotesID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}

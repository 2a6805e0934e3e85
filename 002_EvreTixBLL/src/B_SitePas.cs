/*
 * Business-layer wrapper for site records that passes every call, arguments and result unchanged,
 * to one data-access object.
 */
using System.Data;
using EvreTix.Common;
namespace EvreTix.BLL
{
    public class B_SitePas
    {
        /// <summary>
        /// Built once by the factory when the class is first used and shared by every instance, so
        /// the empty constructor has nothing to set up.
        /// </summary>
        static readonly EvreTix.IDAL.ID_SitePas dal = EvreTix.DALFactory.IDal.CreateSitePas();
        public B_SitePas() { }
        public int GetInsert(EvreTix.Model.M_SitePas sitePas) { return dal.GetInsert(sitePas); }
        public EvreTix.Model.M_SitePas GetSelectSID(int SID) { return dal.GetSelectSID(SID); }
        public bool GetUpdate(EvreTix.Model.M_SitePas sitePas) { return dal.GetUpdate(sitePas); }
        public bool InsertUpdate(EvreTix.Model.M_SitePas sitePas) { return dal.InsertUpdate(sitePas); }
        public bool GetDelete(int SitePasID) { return dal.GetDelete(SitePasID); }
        public bool Delete_Where(string strSQL) { return dal.Delete_Where(strSQL); }
        public EvreTix.Model.M_SitePas GetSelect(int SitePasID) { return dal.GetSelect(SitePasID); }
        /// <summary>
        /// The filter, column list and ordering text reach the data layer as given; nothing here
        /// checks them.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect,string Orderby) { return dal.Select_Where(strSQL, strSelect,Orderby); }
        public DataTable Select_All() { return dal.Select_All(); }
    }
}

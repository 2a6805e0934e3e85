/*
 * Passes platform card records between callers and the data layer. Besides basic CRUD it offers an
 * insert-or-update call and a delete and a select built from SQL fragments. Every method forwards
 * to a shared data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_GM_platCard
    {
	    private static readonly ID_GM_platCard dal = EvreTix.DALFactory.IDal.CreateGM_platCard();
         public B_GM_platCard()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(EvreTix.Model.M_GM_platCard gmPlatcard)
		{
			return dal.GetInsert(gmPlatcard);
		}
		public bool GetUpdate(EvreTix.Model.M_GM_platCard gmPlatcard)
		{
			return dal.GetUpdate(gmPlatcard);
		}
        public bool InsertUpdate(M_GM_platCard gmPlatcard)
        {
            return dal.InsertUpdate(gmPlatcard);
        }
		public bool GetDelete(int GM_platCardID)
		{
			return dal.GetDelete(GM_platCardID);
		}
		/// <summary>
		/// The condition string is forwarded as is, so the caller writes the SQL fragment.
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			return dal.Delete_Where( strSQL);
		}
		
		public EvreTix.Model.M_GM_platCard GetSelect(int GM_platCardID)
		{
			return dal.GetSelect(GM_platCardID);
		}
		/// <summary>
		/// The condition, column list and ordering are forwarded in this order without any change.
		/// </summary>
		public DataTable Select_Where(string  strSQL, string strSelect, string Orderby)
		{
			return dal.Select_Where( strSQL,strSelect, Orderby);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}

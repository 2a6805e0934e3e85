/*
 * Manages office class records. CRUD calls go to one shared data-access object, and one lookup
 * builds its WHERE text here before calling the generic SelectWhere.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Game_OfficeClass
    {
	    private static readonly ID_Game_OfficeClass dal = EvreTix.DALFactory.IDal.CreateGame_OfficeClass();
        public B_Game_OfficeClass()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_Game_OfficeClass gameOfficeclass)
		{
			return dal.GetInsert(gameOfficeclass);
		}
		public bool GetUpdate(M_Game_OfficeClass gameOfficeclass)
		{
			return dal.GetUpdate(gameOfficeclass);
		}
		/// <summary>
		/// The single ID is forwarded, and the flag returned is the data layer's result.
		/// </summary>
		public bool DeleteByGroupID(int Game_OfficeClassID)
		{
			return dal.DeleteByGroupID(Game_OfficeClassID);
		}
		
		public M_Game_OfficeClass GetSelect(int Game_OfficeClassID)
		{
			return dal.GetSelect(Game_OfficeClassID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
        /// <summary>
        /// 据GID昵称分类表查询数据
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetClassByID(int gid)
        {
          // The int is appended to the condition, so 12 gives " GID=12". All columns are asked
          // for, the ordering is empty, and any number of rows can come back.
          return  dal.SelectWhere(" * "," GID=" + gid,"");
        }

		#endregion
		
    }
}

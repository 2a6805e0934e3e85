/*
 * Manages game class records through the data layer. Besides CRUD it offers name-based lookups and
 * a distinct listing. Each method forwards to one shared data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.BLL
{
    public class B_Game_Class
    {
	    private static readonly ID_Game_Class dal = EvreTix.DALFactory.IDal.CreateGame_Class();
        public B_Game_Class()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_Game_Class gameClass)
		{
			return dal.GetInsert(gameClass);
		}
		public bool GetUpdate(M_Game_Class gameClass)
		{
			return dal.GetUpdate(gameClass);
		}
		/// <summary>
		/// The single ID is forwarded, and the success flag comes from the data layer.
		/// </summary>
		public bool DeleteByGroupID(int Game_ClassID)
		{
			return dal.DeleteByGroupID(Game_ClassID);
		}	
		public M_Game_Class GetSelect(int Game_ClassID)
		{
			return dal.GetSelect(Game_ClassID);
		}

        /// <summary>
        /// 根据游戏名称查询重名数据
        /// </summary>
        /// <param name="Game_Name"></param>
        /// <returns></returns>
        public DataTable GameClassIsName(string Game_Name)
        {
            // This returns rows instead of a bool. A caller checking for a duplicate name tests
            // the row count of the table.
            return dal.GameClassIsName(Game_Name);
        }

        public DataTable Select_All()
		{
			return dal.Select_All();
		}

        /// <summary>
        /// 根据游戏名称查询满足条件的游戏
        /// </summary>
        /// <param name="Game_Name"></param>
        /// <returns></returns>
        public DataTable SouchByGameName(string Game_Name)
        {
            return dal.SouchByGameName(Game_Name);
        }
        /// <summary>
        /// 查询不重复的Gname
        /// </summary>
        /// <returns></returns>
        public DataTable SelectDistinct()
        {
            return dal.SelectDistinct();
        }
		#endregion
		
    }
}

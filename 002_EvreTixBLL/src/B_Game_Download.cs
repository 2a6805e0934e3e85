/*
 * Manages game download records. CRUD calls are forwarded to a shared data-access object. Two
 * lookups build their WHERE text here and pass it to the data layer's generic SelectWhere, always
 * with all columns and an empty ordering.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Game_Download
    {
        private static readonly ID_Game_Download dal = EvreTix.DALFactory.IDal.CreateGame_Download();
        public B_Game_Download()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_Game_Download gameDownload)
		{
			return dal.GetInsert(gameDownload);
		}
		public bool GetUpdate(M_Game_Download gameDownload)
		{
			return dal.GetUpdate(gameDownload);
		}
		public bool DeleteByGroupID(int Game_DownloadID)
		{
			return dal.DeleteByGroupID(Game_DownloadID);
		}
		
		public M_Game_Download GetSelect(int Game_DownloadID)
		{
			return dal.GetSelect(Game_DownloadID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
        /// <summary>
        /// 根据GID查询数据
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetDownloadByGid(int gid)
        {
          // The integer is appended to the condition text, so a gid of 7 gives " GID=7". Only an
          // int can end up in this fragment.
          return  dal.SelectWhere(" * "," GID=" + gid,"");
        }

        /// <summary>
        /// 游戏搜索
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public DataTable GetDownloadSearch(string search)
        {
            // A null search becomes empty, and every single quote is doubled. For example, Bob's
            // gives " DownloadTitle like '%Bob''s%' ". An empty search gives '%%', which matches
            // every non-null title. A % or _ typed in the search still acts as a LIKE wildcard.
            return dal.SelectWhere(" * ", " DownloadTitle like '%" + (search ?? "").Replace("'", "''") + "%' ", "");
        }
		#endregion
		
    }
}

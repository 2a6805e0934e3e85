/*
 * Manages game areas (servers). The add, delete and update methods call the data layer, ignore
 * whatever it returns and hand back a fixed Chinese success message. The query methods return the
 * data layer's DataTable or model directly. One data-access object is shared by all instances.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Game_Area
    {
        private static readonly ID_Game_Area dal = EvreTix.DALFactory.IDal.CreateGame_Area();
        public B_Game_Area()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		/// <summary>
		/// The message is returned whenever the data call does not throw. A failure reaches the
		/// caller only as an exception, never as a different string.
		/// </summary>
		public string addGArea(M_Game_Area m_Game_Area)
		{
			dal.addGArea(m_Game_Area);
            return "添加成功！";
		}

        /// <summary>
        /// This has the same fixed-message behavior as addGArea, so the returned text does not show
        /// whether a row was actually removed.
        /// </summary>
        public string delGArea(int ID)
        {
            dal.delGArea(ID);
            return "删除成功！";
        }
        public string updateGArea(M_Game_Area m_Game_Area)
        {
            dal.updateGArea(m_Game_Area);
            return "更新成功！";
        }
        public M_Game_Area searchGArea(int ID)
        {
            return dal.searchGArea(ID);
        }
        public DataTable searchAllArea()
        {
            return dal.searchAllArea();
        }
        public DataTable searchAllGM()
        {
            return dal.searchAllGM();
        }
        /// <summary>
        /// The game ID is forwarded on its own, and the rows come back as a DataTable.
        /// </summary>
        public DataTable searchAreaBygID(int gID)
        {
            return dal.searchAreaBygID(gID);
        }
        /// <summary>
        /// 据游戏区服名称ID查询游戏人栳D
        /// </summary>
        /// <param name="AreaID"></param>
        /// <returns></returns>
        public int getGMIDByAreaID(int AreaID)
        {
            return dal.getGMIDByAreaID(AreaID);
        }
        /// <summary>
        /// The GM ID and the game ID are passed in the same order the data layer expects, so
        /// swapping the arguments would query the wrong pair.
        /// </summary>
        public DataTable searchAreaByUser(int GMID, int gID)
        {
            return dal.searchAreaByUser(GMID, gID);
        }
        /// <summary>
        /// 據游戏ID查询该游戏下的所有服务器信息
        /// </summary>
        /// <param name="GMID"></param>
        /// <returns></returns>
        public DataTable searchAreaByGMID(int GMID)
        {
            return dal.searchAreaByGMID(GMID);
        }
		#endregion
    }
}

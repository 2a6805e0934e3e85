/*
 * Manages office records through the data layer. It offers add, update and delete, each returning
 * a success flag, plus a full listing, a lookup by name and a lookup of a single office by ID.
 * Every method forwards to one shared data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Game_Office
    {
	    private static readonly ID_Game_Office dal = EvreTix.DALFactory.IDal.CreateGameOffice();
        public B_Game_Office()
		{}

       #region ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝

        /// <summary>
        ///  ÃÌº”ª·π›
        /// </summary>
        /// <returns></returns>
        public bool AddGameOffice(M_Game_Office office)
        {
            return dal.AddGameOffice(office);
        }
        /// <summary>
        /// 艌頦昴〞
        /// </summary>
        /// <returns></returns>
        public bool UpdateGameOffice(M_Game_Office office)
        {
            return dal.UpdateGameOffice(office);
        }
        /// <summary>
        /// ȥ菢頦
        /// </summary>
        /// <returns></returns>
        public bool delGameOffice(int id)
        {
            return dal.delGameOffice(id);
        }

        /// <summary>
        ///  Û”–ª·π›–ÈœÌœ¢
        /// </summary>
        /// <returns></returns>
        public DataTable GameOfficeAll()
        {
            return dal.GameOfficeAll();
        }

        /// <summary>
        /// òtç氈贛Û≥◊÷п頦懃′ “
        /// </summary>
        /// <returns></returns>
        public DataTable GameofficeNameAll(string name)
        {
            return dal.GameofficeNameAll(name);
        }

        /// <summary>
        /// ﻋﻵùÞáÚå◊û¸òË愷Ù竟娘路頦
        /// </summary>
        /// <returns></returns>
        public M_Game_Office GetGameOfficeByOid(int Oid)
        {
            return dal.GetGameOfficeByOid(Oid);
        }

		#endregion
		
    }
}

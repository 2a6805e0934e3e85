/*
 * Passes game-music inserts, updates, deletes and queries through to a data-access object that the
 * factory builds once and all instances share.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
	public class B_Game_Music
	{
		public B_Game_Music()
		{}

		public int GetInsert(M_Game_Music gameMusic)
		{
			return dal.GetInsert(gameMusic); 
		}

		public bool GetUpdate(M_Game_Music gameMusic)
		{
			return dal.GetUpdate(gameMusic);
		}

		public bool DeleteByGroupID(int Game_MusicID)
		{
			return dal.DeleteByGroupID(Game_MusicID);
		}

		public M_Game_Music GetSelect(int Game_MusicID)
		{
			return dal.GetSelect(Game_MusicID);
		}

		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        public DataTable GetMusicByID(int gid)
        {
            // Filters on the GID column rather than the record's own ID, so several rows may come
            // back. A gid of 7 becomes the condition " GID=7", and an empty order string means no
            // sorting is asked for.
            return dal.SelectWhere(" * ", " GID=" + gid, "");
        }
        public DataTable SelectWhere(string select, string where, string order)
        {
            return dal.SelectWhere(select, where, order);
        } 

		private static readonly ID_Game_Music dal=EvreTix.DALFactory.IDal.CreateGame_Music();
	} 
}

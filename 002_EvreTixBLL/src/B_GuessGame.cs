/*
 * Business-layer front for GuessGame records. It has the forwarded insert, update,
 * insert-or-update, delete, lookup and select calls, plus a status update that takes the game ID
 * and an isover value. All calls go through one factory-created data-access object held in a
 * static field.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_GuessGame 的摘要说明
    /// </summary>
    public class B_GuessGame
    {
        /// <summary>
        /// Static; the factory runs once and every instance uses the same object.
        /// </summary>
        private static readonly ID_GuessGame dal = IDal.CreateGuessGame();
        public B_GuessGame()
        {
        }
        public int GetInsert(M_GuessGame guessGame) {
            return dal.GetInsert(guessGame);
        }
        public bool GetUpdate(M_GuessGame guessGame)
        {
            return dal.GetUpdate(guessGame);
        }
        public bool InsertUpdate(M_GuessGame guessGame)
        {
            return dal.InsertUpdate(guessGame);
        }
        public bool GetDelete(int GuessGameID)
        {
            return dal.GetDelete(GuessGameID);
        }
        public bool Delete_Where(string strSQL)
        {
            // The caller's condition string is forwarded unchanged to the data layer.
            return dal.Delete_Where(strSQL);
        }
        public M_GuessGame GetSelect(int GuessGameID)
        {
            return dal.GetSelect(GuessGameID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // Condition, columns and ordering are passed in this order, each as given.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public int GetUpdateStatus(int GuessGameID,string isover)
        {
            // Sends the game ID and the isover text through unchanged, and returns the data
            // layer's int result as it is.
            return dal.GetUpdateStatus(GuessGameID, isover);
        }
    }
}

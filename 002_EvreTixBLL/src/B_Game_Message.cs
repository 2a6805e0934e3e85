/*
 * Write-only front for game messages: add, update and delete are forwarded to one shared,
 * factory-created data-access object, each returning its success flag.
 */
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Message 的摘要说明
    /// </summary>
    public class B_Game_Message
    {
        /// <summary>
        /// Static, and created once by the factory for all instances.
        /// </summary>
        private static readonly ID_Game_Message dal = IDal.CreateGameMessage();
        public B_Game_Message()
        {
        }

        public bool AddGameMessage(M_Game_Message message)
        {
            return dal.AddGameMessage(message);
        }
        public bool UpdateGameMessage(M_Game_Message message)
        {
            return dal.UpdateGameMessage(message);
        }
        public bool delGameMessage(int id)
        {
            return dal.delGameMessage(id);
        }
    }
}

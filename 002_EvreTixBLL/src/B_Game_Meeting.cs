/*
 * Business-layer front for game meetings. Add, delete, update, full listing and a single lookup
 * are forwarded one-to-one to a static data-access object that the factory creates once.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Meeting 的摘要说明
    /// </summary>
    public class B_Game_Meeting
    {
        /// <summary>
        /// Shared by every instance; the factory runs once per type initialisation.
        /// </summary>
        private static readonly ID_Game_Meeting dal = IDal.CreateGameMeeting();
        public B_Game_Meeting()
        { }

        public bool AddGameMeeting(M_Game_Meeting meeting)
        {
            return dal.AddGameMeeting(meeting);
        }
        public bool delGameMeeting(int id)
        {
            return dal.delGameMeeting(id);
        }
        public bool UpdateGameMeeting(M_Game_Meeting meeting)
        {
            return dal.UpdateGameMeeting(meeting);
        }
        public DataTable GetMeetingAll()
        {
            return dal.GetMeetingAll();
        }
        public M_Game_Meeting GetMeetingByMid(int GID)
        {
            // The value named GID is passed to the data layer's GetMeetingByMid as its only key.
            return dal.GetMeetingByMid(GID);
        }
    }
}

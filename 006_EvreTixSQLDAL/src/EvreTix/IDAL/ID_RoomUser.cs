/*
 * Contract for room users across halls and rooms. It offers record-level writes and lookups, a
 * paged typed listing, caller-supplied SQL with SqlParameter arrays, and queries by hall or room
 * id. Two delete methods take the user list as a single string and remove records relative to it.
 * A hall-versus-room flag appears both as bool and as int, depending on the member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomUser
    {
        int GetInsert(M_RoomUser roomuser);
        bool GetUpdate(M_RoomUser roomuser);
        /// <summary>
        /// Unlike DeleteNoUserListByRoom, takes an IsHallRoom flag, so the same id can address
        /// either a hall or a room.
        /// </summary>
        bool DeleteNoUserListByHallRoom(string userlist, int VideoRoomHallID,bool IsHallRoom);
        bool DeleteByGroupID(int id);
        M_RoomUser GetSelect(int id);
        List<M_RoomUser> GetSelectAll(int page, int pageSize,out int sumPage,string andWhere, string order);
        bool DeleteNoUserListByRoom(string userlist, int VideoRoomHallID);
        DataTable GetRoomUserListByRoomHall(int VideoRoomHallID, bool IsHallRoom);
        /// <summary>
        /// Returns only a bool for the user and hall pair, with no record.
        /// </summary>
        bool IsExistRoom(int UserID, int VideoRoomHallID);
        M_RoomUser GetSelectBySqlParams(string sql, SqlParameter[] param);
        List<M_RoomUser> GetSelectList(string sql,SqlParameter[] param);
        DataTable Select_All();
        DataTable GetSelectTableBySql(string sql,SqlParameter[] param);
        /// <summary>
        /// Takes the hall/room flag as an int, whereas GetRoomUserListByRoomHall and
        /// DeleteNoUserListByHallRoom take it as bool.
        /// </summary>
        DataTable GetRoomIDManageList(int RoomID,int IsHallRoom);
    }
}

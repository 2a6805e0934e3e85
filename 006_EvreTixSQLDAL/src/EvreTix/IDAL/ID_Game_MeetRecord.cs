/*
 * Meet-record contract with bool writes, all rows, one M_Game_MeetRecord by id, and a DataTable
 * for each user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_MeetRecord
    {
        bool AddGameMeetRecord(EvreTix.Model.M_Game_MeetRecord meet);
        bool UpdateGameMeetRecord(EvreTix.Model.M_Game_MeetRecord meet);
        bool delGameMeetRecord(int id);
        DataTable GetGameAll();
        EvreTix.Model.M_Game_MeetRecord GetGameMeet(int id);
        DataTable GetGameUser(int userid);
    }
}

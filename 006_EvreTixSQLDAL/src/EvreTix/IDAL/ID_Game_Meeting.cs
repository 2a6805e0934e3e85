/*
 * Meeting contract with bool writes. The single fetch takes an int named Gid, and all rows come
 * back as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Meeting
    {
        bool AddGameMeeting(M_Game_Meeting meeting);
        bool delGameMeeting(int id);
        bool UpdateGameMeeting(M_Game_Meeting meeting);
        M_Game_Meeting GetMeetingByMid(int Gid);
        System.Data.DataTable GetMeetingAll();
    }
}

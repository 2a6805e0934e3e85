/*
 * Storage contract for M_Game_Vote keyed by Vid, plus reads by gid, an options listing, and a
 * select built from string parts.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Vote
    {
        int GetInsert(EvreTix.Model.M_Game_Vote gameVote);
        bool GetUpdate(EvreTix.Model.M_Game_Vote gameVote);
        bool DeleteByGroupID(int Vid);
        DataTable Select_All();
        EvreTix.Model.M_Game_Vote GetSelect(int Vid);
        /// <summary>
        /// GetGameVoteGid and GetGameVoteByGid take the same gid and both return a DataTable; which
        /// rows each one includes is set by the implementation.
        /// </summary>
        DataTable GetGameVoteGid(int gid);
        DataTable GetGameVoteByGid(int gid);
        DataTable GetGameVoteVOptionAll();
        DataTable SelectWhere(string select, string where, string order);
    }
}

/*
 * Vote-record contract with bool writes, all records, a count by vid, one model by Rid, and the
 * records for a vote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_VoteRecord
    {
        bool AddGameVoteRecord(EvreTix.Model.M_Game_VoteRecord GameVoteRecord);
        bool UpdateGameVoteRecord(EvreTix.Model.M_Game_VoteRecord GameVoteRecord);
        bool DeleteGameVoteRecord(int Rid);
        DataTable GetGameVoteRecordAll();
        DataTable GetGameVoteRecordCount(int vid);
        EvreTix.Model.M_Game_VoteRecord GetGameVoteRecordByRid(int Rid);
        /// <summary>
        /// Overloaded: this form reads by vid alone, and the next form narrows the read with an
        /// extra int sid.
        /// </summary>
        DataTable GetGameVoteRecord(int vid);
        DataTable GetGameVoteRecord(int vid, int sid);
    }
}

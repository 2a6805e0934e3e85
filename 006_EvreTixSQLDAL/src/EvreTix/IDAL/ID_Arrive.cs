/*
 * Declares data access for M_Arrive records addressed either by int id or by an ArriveNo string.
 * It offers lookups by user, by name and by a time range, along with several state and user
 * updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Arrive
    {
        int GetInsert(M_Arrive arrive);
        bool GetUpdate(M_Arrive arrive);
        bool GetDelete(int id);
        M_Arrive GetArriveById(int id);
        M_Arrive GetArriveByNo(string No);
        List<M_Arrive> GetArriveAll();
        List<M_Arrive> GetArriveByName(string name);
        /// <summary>
        /// Both methods take a user id, an ArriveNo and an ArrivePwd, and return a decimal.
        /// </summary>
        decimal GetArriveByuaa(int userId, string ArriveNo, string ArrivePwd);
        decimal GetOtherArrive(int userId, string ArriveNo, string ArrivePwd);
        int GetUserid(string ArriveNo);
        List<M_Arrive> GetArriveByUserid(int userId);
        bool GetUpdateState(int id);
        bool UpdateState(string ArriveNo);
        bool GetUpdateUserid(int id,int userId);
        bool UpdateUseTime(string ArriveNo);
        /// <summary>
        /// The two time bounds are passed as strings, not as DateTime values.
        /// </summary>
        List<M_Arrive> GetArriveBynameAndTime(string name, string agatime, string endTime);
    }
}

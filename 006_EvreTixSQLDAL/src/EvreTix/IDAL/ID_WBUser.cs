/*
 * Declares a contract covering users, M_Microb records and M_BiaoQian records. The user lookups
 * return DataTable, and the BiaoQian writes are keyed by a string name.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WBUser
    {
        /// <summary>
        /// Takes userName then pwd, both strings.
        /// </summary>
        DataTable GetUserByUserNameAndPwd(string userName, string pwd);
        DataTable GetUserByUserId(int userId);
        bool UpdateMicrob(EvreTix.Model.M_Microb microb);
        EvreTix.Model.M_Microb GetMicrobById(int id);
        DataTable GetBiaoQianById(int id);
        DataTable GetTopBiaoQian(int count);
        /// <summary>
        /// Overload without a count; the one-argument form above is chosen when an int is passed.
        /// </summary>
        DataTable GetTopBiaoQian();
        EvreTix.Model.M_BiaoQian GetBiaoQianByName(string name);
        int GetInsertBiaoQian(EvreTix.Model.M_BiaoQian biaoqian);
        bool UpdateBiaoQian(string name);
        bool DelBiaoQian(string name);
    }
}

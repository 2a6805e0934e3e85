/*
 * Declares the data-access contract for M_Dictionary entries grouped under a DicCateID. Entries
 * can be switched with SetUsed and SetUnUsed singly, per category or by an id string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_DataDictionary
    {
        bool AddDic(M_Dictionary info);
        bool Update(M_Dictionary info);
        bool Del(int DicID);
        M_Dictionary GetModel(int DicID);
        /// <summary>
        /// Returns a single string for a category, while GetDicListbyCate returns the same
        /// category's entries as a DataTable.
        /// </summary>
        string GetDicString(int DicCateID);
        DataTable GetDicListbyCate(int DicCateID);
        bool SetUsed(int DicID);
        bool SetUnUsed(int DicID);
        bool SetAllUsed(int DicCateID);
        bool SetUsedByArr(string DicIDArr, bool IsUsed);
    }
}

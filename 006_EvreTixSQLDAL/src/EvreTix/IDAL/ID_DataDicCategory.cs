/*
 * Declares the data-access contract for M_DicCategory. Besides add, update and delete, categories
 * can be switched with SetUsed and SetUnUsed one at a time, by an id string, or all at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_DataDicCategory
    {
        bool AddCate(M_DicCategory info);
        bool Update(M_DicCategory info);
        bool DelCate(int DicCateID);
        DataTable GetDicCateList();
        DataTable SearchDicCateList(string NameKey);
        bool SetUsed(int DicCateID);
        bool SetUnUsed(int DicCateID);
        M_DicCategory GetDicCate(int DicCateID);
        /// <summary>
        /// Takes ids packed in one string and a bool that chooses between the used and unused
        /// state, covering SetUsed and SetUnUsed in a single call.
        /// </summary>
        bool SetUsedByArr(string DicCateIDArr, bool IsUsed);
        bool SetUsedAll();
    }
}

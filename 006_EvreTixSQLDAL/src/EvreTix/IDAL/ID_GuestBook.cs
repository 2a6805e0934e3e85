/*
 * Serves two record types, M_GuestBookCate categories and M_GuestBook entries, with category add,
 * update, delete and reads, plus entry adds, deletes and listings. GetTipsList takes a page size
 * and page number, and GetTipsTotal supplies the matching total for the same GID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GuestBook
    {
        DataTable GetCateWhere(string whereEx);
        bool AddCate(M_GuestBookCate info);
        bool Update(M_GuestBookCate info);
        bool DelCate(int CateID);
        M_GuestBookCate GetCate(int CateID);
        M_GuestBookCate GetCates(int NeedLog);
        DataTable GetAllCate();
        bool AddTips(M_GuestBook info);
        bool DelTips(int TID);
        M_GuestBook GetQuest(int GID);
        DataTable GetTipsAll();
        DataTable GetAllTips(int CateID);
        DataTable GetTipsList(int GID, int PageSize, int Cpage);
        Int32 GetTipsTotal(int GID);
        int GetFirstCate();
    }
}

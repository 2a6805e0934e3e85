/*
 * Declares one contract over two model types, M_BbsCate and M_BbsTips, so a single implementation
 * serves both. Category members key on CateID and tip members on TID, and the counting members
 * return plain ints. Callers can pair GetTipsCount with GetTipsList, since both take the same TID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bbs
    {
        bool AddCate(M_BbsCate info);
        bool Update(M_BbsCate info);
        bool DelCate(int CateID);
        M_BbsCate GetCate(int CateID);
        DataTable GetCateList(int CateType);
        DataTable GetAllCate();
        bool AddTips(M_BbsTips info);
        bool UpdateTips(M_BbsTips info);
        bool DelTips(int TID);
        M_BbsTips GetTips(int TID);
        DataTable GetTipsAll();
        DataTable GetAllTips(int CateID);
        /// <summary>
        /// Takes TID plus two ints named PageSize and Cpage, and returns a DataTable.
        /// </summary>
        DataTable GetTipsList(int TID, int PageSize, int Cpage);
        int GetTipsCount(int TID);
        int CountRollBack(int TID);
        int GetCountTipByCate(int CateID);
        M_BbsTips GetNewTips(int TID);
        /// <summary>
        /// Takes no argument and returns a bare int.
        /// </summary>
        int GetFirstLCate();
        DataTable GetTipsAllL();
    }
}

/*
 * Declares M_PageSign storage: adds, delete and updates returning int, single and list lookups by
 * id or uid, an existence check by userID and an id-by-uid lookup.
 */
using System;
using System.Collections.Generic;
using EvreTix.Model;

namespace EvreTix.IDAL.User
{
    public interface ID_PageSign
    {
        int AddPsign(M_PageSign pSign);
        int AddPsignID(M_PageSign pSign);
        int DelPsign(int id);
        int Update(int id, string pagesign);
        int Update(M_PageSign pSign);
        M_PageSign SeachById(int id);
        IList<M_PageSign> SeachById();
        IList<M_PageSign> SearchByIdType(int id);
        IList<M_PageSign> SeachByUid(int uid);
        bool IsExit(int userID);
        int SeachIdByUid(int uid);
    }
}

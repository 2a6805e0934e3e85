/*
 * Declares storage for M_Cut records: adds, several update overloads, moves by x and y, deletes by
 * id, id string or uid with an optional pageId, and lookups and counts per uid and page. Most
 * operations return an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using EvreTix.Model.User;
using EvreTix.Model;

namespace EvreTix.IDAL.User
{
    public interface ID_Cut
    {
        int AddCut(M_Cut cut);
        int Update(M_Cut cut);
        /// <summary>
        /// This overload also hands the updated record back through newCut.
        /// </summary>
        int Update(M_Cut cut, out M_Cut newCut);
        bool IsExist(int id);
        int UpdateMove(int id,int x ,int y);
        int UpdateIds(string ids, int num);
        int Update(int IsVisble, string ids);
        int UpdatePage(int pageId, string ids);
        int UpdatePage(string title,int pageId, string ids);
        int DeleteCut(int id);
        int DeleteCutJQ(int id);
        int DeleteCutByUid(int uid);
        int DeleteCutByUid(int uid, int pageId);
        int DeleteCut(string ids);
        M_Cut SeachByID(int id);
        IList<M_Cut> SeachCutAll(string orderby);
        IList<M_Cut> SeachCutAll(int uid, string orderby);
        IList<M_Cut> SeachCutByUserName(string userName);
        IList<M_Cut> SeachCutAll(int uid, int pageId, string orderby);
        int SeachCountByUid(int uid);
        int SeachCountByUid(int uid, int pageId);
    }
}

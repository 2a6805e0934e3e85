/*
 * Provides access to M_Mbtopic records: insert, update and delete, many listings by parent, user,
 * topic name, keyword, city and forid, and read-flag updates. Several members are overloaded, so
 * argument types choose the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Mbtopic
    {
        int GetInsert(M_Mbtopic mbtopic);
        bool GetUpdate(M_Mbtopic mbtopic);
        /// <summary>
        /// GetUpdateCom, GetUpdate(int, string) and GetUpdateSend share one shape, an id and a
        /// count passed as a string, so only the method name tells them apart.
        /// </summary>
        bool GetUpdateCom(int id, string num);
        bool GetUpdate(int id, string num);
        bool GetUpdateSend(int id, string num);
        DataTable GetSelByContent(string content);
        DataTable GetSelectByUidOrCont(string key, int type);
        DataTable SelectCity(string Cityname, int num);
        bool DeleteByGroupID(int id);
        M_Mbtopic GetSelect(int id);
        DataTable Select_ParentID(int parentid, string type, int num);
        /// <summary>
        /// Select_User takes the user id as an int here and as a string in the next overload; the
        /// argument's type picks the overload.
        /// </summary>
        DataTable Select_User(int userid, int parentid, string type);
        DataTable Select_User(string userid, int parentid, string type);
        DataTable Select_Topic(string name, int type);
        DataTable Select_All();
        DataTable Select_All(int num);
        DataTable Select_UserTop(int userid);
        DataTable Select_Dial(int userid);
        DataTable Select_Com(int userid);
        DataTable Select_AttionMy(int userid, int reader);
        DataTable Select_UserBKey(string userid, string key, int type);
        bool UpdateTopicByisRead(int userid);
        bool UpdateTopicByisRead(string Inputer, int isRead);
        DataTable Select_ForId(int forid);
        M_Mbtopic GetSelect_userid(int userid);
        DataTable SelectLitter(string input, int isReader);
    }
}

/*
 * Declares the contract for M_WapForum_Replies records. Lists return List<M_WapForum_Replies>, and
 * the delete is named GetDelect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapForum_Replies
    {
        int GetInsert(M_WapForum_Replies replies);
        bool GetUpdate(M_WapForum_Replies replies);
        bool GetDelect(int id);
        M_WapForum_Replies GetSelectById(int id);
        List<M_WapForum_Replies> GetSelectAll();
        List<M_WapForum_Replies> GetSelectByPostId(int postid);
    }
}

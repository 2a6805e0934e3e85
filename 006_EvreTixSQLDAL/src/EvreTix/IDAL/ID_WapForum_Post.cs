/*
 * Declares the contract for M_WapForum_Post records. Multi-row reads return List<M_WapForum_Post>.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapForum_Post
    {
        int GetInsert(M_WapForum_Post post);
        bool GetUpdate(M_WapForum_Post post);
        bool GetDelete(int id);
        M_WapForum_Post GetSelectByid(int id);
        List<M_WapForum_Post> GetSelectAll();
        List<M_WapForum_Post> GetSelectByClass(int classid);
        /// <summary>
        /// GetSelectBast and GetSelectNew both take an int length and share one signature, so only
        /// the name selects between them.
        /// </summary>
        List<M_WapForum_Post> GetSelectBast(int length);
        List<M_WapForum_Post> GetSelectNew(int length);
    }
}

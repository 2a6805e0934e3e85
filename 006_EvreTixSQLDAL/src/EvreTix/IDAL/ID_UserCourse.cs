/*
 * Declares the contract for M_UserCourse records, with many DataTable queries keyed by user, unit,
 * course and class ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserCourse
    {
        int GetInsert(M_UserCourse usercourse);
        bool GetUpdate(M_UserCourse usercourse);
        bool DeleteByGroupID(int ID);
        M_UserCourse GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// SelectByUserId and SelectByUserid differ in letter case and arity. C# treats them as two
        /// distinct methods, so a call must match the exact spelling.
        /// </summary>
        DataTable SelectByUserId(int userid,int Aunit);
        DataTable SelectByUserid(int userid, int aunit, int Coureseclassid);
        /// <summary>
        /// Takes uid, coid and clid as three ints in that order.
        /// </summary>
        DataTable SelectByUidCoidClid(int uid, int coid, int clid);
        /// <summary>
        /// Takes the course ids as one string plus an int anuit, and returns bool.
        /// </summary>
        bool UpdateAunit(string courseIDs,int anuit);
        M_UserCourse Select_ClassID(int classID, int CourseID,int userid);
        DataTable SelectUinfoClass(int ClassID);
    }
}

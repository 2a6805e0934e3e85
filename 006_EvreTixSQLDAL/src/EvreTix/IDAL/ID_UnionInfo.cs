/*
 * Declares the contract for M_UnionInfo records. Several lookups are keyed by combinations of
 * MainNodeID, ChildID, ISTYPE and sid, and the existence checks return bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UnionInfo
    {
        int GetInsert(EvreTix.Model.M_UnionInfo unionInfo);
        bool GetUpdate(EvreTix.Model.M_UnionInfo unionInfo);
        bool InsertUpdate(EvreTix.Model.M_UnionInfo unionInfo);
        bool GetDelete(int UnionInfoID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_UnionInfo GetSelect(int UnionInfoID);
        /// <summary>
        /// GetMainNodeIDo takes MainNodeID and ISTYPE, while GetMainNodeID on the next line also
        /// takes sid. The two methods are distinct by name, not overloads.
        /// </summary>
        EvreTix.Model.M_UnionInfo GetMainNodeIDo(int MainNodeID, int ISTYPE);
        EvreTix.Model.M_UnionInfo GetMainNodeID(int MainNodeID, int ISTYPE,int sid);
        EvreTix.Model.M_UnionInfo GetChildID(int ChildID, int ISTYPE,int sid);
        /// <summary>
        /// Takes four Int32 values in the order MainID, ChildID, ISTYPE, SID, and any permutation
        /// of them still compiles.
        /// </summary>
        bool isExistMainID(Int32 MainID, Int32 ChildID, Int32 ISTYPE,Int32 SID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        bool isExist(int type, int GFID);
        /// <summary>
        /// FSelectAll and FISTYPE share the parameter list (int type, int ISTYPE), so only the name
        /// picks which one is called.
        /// </summary>
        DataTable FSelectAll(int type, int ISTYPE);
        DataTable FISTYPE(int type, int ISTYPE);
    }
}

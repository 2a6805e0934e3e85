/*
 * Declares the contract for M_SitePicAdv records. GetInsert and GetMaxID return int, the writes
 * return bool, and the reads return one M_SitePicAdv or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SitePicAdv
    {
        int GetInsert(M_SitePicAdv sitepicadv);
        bool GetUpdate(M_SitePicAdv sitepicadv);
        int GetMaxID();
        bool DeleteByGroupID(int Id);
        M_SitePicAdv GetSelect(int Id);
        DataTable Select_All();
        DataTable GetAllSize();
        /// <summary>
        /// Takes zoheigth, zowidth and type as three ints in that order, so passing the first two
        /// swapped still compiles.
        /// </summary>
        DataTable GetSelectBycon(int zoheigth, int zowidth, int type);
    }
}

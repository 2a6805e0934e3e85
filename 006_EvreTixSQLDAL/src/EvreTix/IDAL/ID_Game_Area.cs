/*
 * Game-area contract with void add, update and delete, a model fetch by ID, and DataTable reads by
 * user, game or GM.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Area
    {
        void addGArea(EvreTix.Model.M_Game_Area m_Game_Area);
        void delGArea(int ID);
        void updateGArea(EvreTix.Model.M_Game_Area m_Game_Area);
        EvreTix.Model.M_Game_Area searchGArea(int ID);
        DataTable searchAllArea();
        /// <summary>
        /// Takes GMID and gID together, GMID first, to narrow the areas returned.
        /// </summary>
        DataTable searchAreaByUser(int GMID, int gID);
        DataTable searchAreaBygID(int gID);
        DataTable searchAllGM();
        /// <summary>
        /// Maps an area back to its GMID as a plain int.
        /// </summary>
        int getGMIDByAreaID(int AreaID);
        DataTable searchAreaByGMID(int GMID);
    }
}

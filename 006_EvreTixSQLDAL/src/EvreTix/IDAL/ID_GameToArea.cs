/*
 * Contract for links between games and areas, with void add, update and delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GameToArea
    {
        void addGameToArea(EvreTix.Model.M_GameToArea m_GameToArea);
        void updateGameToArea(EvreTix.Model.M_GameToArea m_GameToArea);
        void delGameToArea(int ID);
        /// <summary>
        /// Overloaded: the form with no argument reads every link and the int form reads by ID;
        /// both return a DataTable.
        /// </summary>
        DataTable searchGameToArea();
        DataTable searchGameToArea(int ID);
    }
}

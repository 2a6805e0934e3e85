/*
 * Game contract in which the writes return void and the reads return DataTables. Two further calls
 * convert between a game's int id and its name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game
    {
        void addGame(Model.M_Game m_Game);
        void updateGame(Model.M_Game m_Game);
        void deleGame(int ID);
        DataTable searchGame(int ID);
        DataTable searchAllGame();
        DataTable searchGameByGMID(int GMID);
        String getGameNameBygID(int gID);
        /// <summary>
        /// The name-to-id lookup returns a plain int, so a missing name has to show up as some
        /// chosen value or an exception.
        /// </summary>
        int getIDByGameName(String name);
    }
}

/*
 * Space-template writes only, each returning bool. The update method's name begins in lower case,
 * and implementers must match it exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_SpaceTemplate
    {
        bool DeleteGameSpaceTemplateByID(int STID);
        bool AddGameSpaceTemplate(M_Game_SpaceTemplate GameSpaceTemplate);
        bool updateGameSpaceTemplate(M_Game_SpaceTemplate GameSpaceTemplate);
    }
}

/*
 * Feedback contract with bool writes, a DataTable of all feedback, and one M_Game_Feedback by id.
 * The lookup is named GetGameFeadbackById, and implementers must use that exact name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Feedback
    {
        bool AddGameFeedback(EvreTix.Model.M_Game_Feedback feedback);
        bool UpdateGameFeedback(EvreTix.Model.M_Game_Feedback feedback);
        bool delGameFeedback(int id);
        DataTable GetGameFeedbackAll();
        Model.M_Game_Feedback GetGameFeadbackById(int id);
    }
}

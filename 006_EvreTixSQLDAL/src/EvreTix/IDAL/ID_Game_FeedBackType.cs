/*
 * Feedback-type contract with bool add, update and delete, one M_Game_FeedBackType by id, and all
 * rows as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_FeedBackType
    {
        bool AddFeeBackType(M_Game_FeedBackType type);
        bool UpdateFeeBackType(M_Game_FeedBackType type);
        bool DelFeeBackType(int id);
        M_Game_FeedBackType GetFeeBackType(int id);
        DataTable GetFeeBackTypeAll();
    }
}

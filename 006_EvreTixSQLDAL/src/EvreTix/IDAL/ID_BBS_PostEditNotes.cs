/*
 * Declares insert, update, delete by EditNoteID, a single lookup and a full-table read for
 * M_BBS_PostEditNotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PostEditNotes
    {
        int GetInsert(EvreTix.Model.M_BBS_PostEditNotes bbsposteditnotes);
        bool GetUpdate(EvreTix.Model.M_BBS_PostEditNotes bbsposteditnotes);
        bool DeleteByGroupID(int EditNoteID);
        M_BBS_PostEditNotes GetSelect(int EditNoteID);
        DataTable Select_All();
    }
}

/*
 * Declares insert, update, delete by PostInTagsID, a single lookup and a full-table read for
 * M_BBS_PostInTags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PostInTags
    {
        int GetInsert(EvreTix.Model.M_BBS_PostInTags bbspostintags);
        bool GetUpdate(EvreTix.Model.M_BBS_PostInTags bbspostintags);
        bool DeleteByGroupID(int PostInTagsID);
        EvreTix.Model.M_BBS_PostInTags GetSelect(int PostInTagsID);
        DataTable Select_All();
    }
}

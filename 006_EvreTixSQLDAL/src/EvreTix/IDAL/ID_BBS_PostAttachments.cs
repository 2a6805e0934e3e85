/*
 * Declares insert, update, delete by UpFileID, a single lookup and a full-table read for
 * M_BBS_PostAttachments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PostAttachments
    {
        int GetInsert(M_BBS_PostAttachments bbspostattachments);
        bool GetUpdate(M_BBS_PostAttachments bbspostattachments);
        bool DeleteByGroupID(int UpFileID);
        M_BBS_PostAttachments GetSelect(int UpFileID);
        DataTable Select_All();
    }
}

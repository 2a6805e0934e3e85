/*
 * Declares M_MobileSMS storage: insert, update, delete by message id, fetches by user id or
 * message id, and a DataTable lookup by UserID, Proid and a send time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.Shop;
using EvreTix.Model;

namespace EvreTix.IDAL.Shop
{
    public interface ID_MobileSMS
    {
        int GetInsert(Model.Shop.M_MobileSMS mobileSMS);
        bool GetUpdate(Model.Shop.M_MobileSMS mobileSMS);
        Model.Shop.M_MobileSMS GetSelectByuserId(int userId);
        Model.Shop.M_MobileSMS GetSelect(int messageId);
        DataTable SelectSmsInfo(int UserID, int Proid, DateTime sendtime);
        bool DeleteByMessageId(int MessageId);
    }
}

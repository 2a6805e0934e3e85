/*
 * Declares the contract for M_SubscriptionCount records. Its operations mix int, void, model and
 * DataTable returns, and several lookups filter by title, price, classic or hits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SubscriptionCount
    {
        DataTable GetSubscriptionCountByTitle(string title);
        M_SubscriptionCount GetSubscriptionCount(int id);
        DataTable GetAllSubscriptionCount();
        int DelSubscriptionCountById(int id);
        /// <summary>
        /// Returns void, so a caller gets no result value back, unlike DelSubscriptionCountById,
        /// which returns an int.
        /// </summary>
        void UpdSubscriptionCountById(M_SubscriptionCount subscription);
        int AddSubscription(M_SubscriptionCount mysub);
        /// <summary>
        /// Takes the ids as one string rather than an int, and returns an int.
        /// </summary>
        int DeleByIDS(string id);
        DataTable SelectBytitle(string title);
        DataTable SelectByPrice(double price);
        DataTable SelectByClassic(string classic);
        DataTable SelectByHits(int hits);
        /// <summary>
        /// System.Data.DataTable is the same type as the DataTable used elsewhere in this
        /// interface.
        /// </summary>
        System.Data.DataTable GetSubscriptionCountByIdAll(int id);
    }
}

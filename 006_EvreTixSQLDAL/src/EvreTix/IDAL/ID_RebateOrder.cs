/*
 * Contract for rebate orders, split into three kinds of operation. Whole-record writes take an
 * M_RebateOrder. Targeted updates such as GetUpdateUser and GetUpdatePro change chosen fields by
 * id without a full model. Queries return List<M_RebateOrder>, filtered by user, parent user,
 * order state, order number or pairs of date strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RebateOrder
    {
        int GetInsert(M_RebateOrder rebateorder);
        bool GetUpdate(M_RebateOrder rebateorder);
        bool GetDelete(int id);
        bool GetUpdateUser(int userId, int id);
        /// <summary>
        /// Sets order state, profit amount and feedback date for one id in a single call, passing
        /// the money as double.
        /// </summary>
        bool GetUpdatePro(int id, int orderState, double ProfileMoney, DateTime OrderFbackData);
        M_RebateOrder GetSelectByid(int id);
        /// <summary>
        /// Takes the user id as a string, unlike the int user ids used by every other member of
        /// this interface.
        /// </summary>
        int GetCountOrderByuserid(string userid);
        M_RebateOrder GetSelByOrderID(string OrderNo);
        List<M_RebateOrder> GetSeleByUserAndOrderState(int userid, int OrderState);
        List<M_RebateOrder> GetSelectByUserid(int userID);
        /// <summary>
        /// Takes dates as string pairs (orderData with orderdata2, OrderFbackData with
        /// OrderFbackData2), so parsing and bound handling belong to the implementation.
        /// </summary>
        List<M_RebateOrder> GetSelectByCondi(int userId, string orderNo, string orderData, string orderdata2, string OrderFbackData, string OrderFbackData2, string unionID);
        List<M_RebateOrder> GetSelectAll();
        /// <summary>
        /// GetSelectByparentUser and GetSelectByparentPUser share the (id, state, day, time) shape
        /// and differ only in which user id they take.
        /// </summary>
        List<M_RebateOrder> GetSelectByparentUser(int userid, int state, int day, DateTime time);
        List<M_RebateOrder> GetSelectByparentPUser(int puserid, int state, int day, DateTime time);
        List<M_RebateOrder> GetSelectByOrderState(int OrderState);
    }
}

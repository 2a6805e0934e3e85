/*
 * Completes a payment record and then finishes its orders. The record must exist and be unpaid,
 * otherwise an exception is thrown. It is then marked paid with the platform, the true amount and
 * the current time, and saved before any order is touched. Next, the shared final step runs for
 * each order under its payment number. Last, any prepaid balance and wallet amounts are deducted
 * from the user.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.BLL.Shop;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.Model.User;

namespace EvreTix.Extend
{
    public class B_Ex_Order
    {
        public static CommonReturn FinalPayment(string PayPlat, double money, M_Payment pinfo)
        {
            B_User buser = new B_User();
            B_Payment bll = new B_Payment();
            B_OrderList odb = new B_OrderList();
            // One pay-log object is created here and passed to every FinalStep call in the loop
            // below.
            M_Order_PayLog ploginfo = new M_Order_PayLog();
            if (pinfo == null)
            {
                throw new Exception("支付单不存在");
            }
            if (pinfo.Status != (int)M_Payment.PayType.UnPaid)
            {
                throw new Exception("支付单状态不为未支付");
            }
            //更新支付单（已支付）之后执行支付步骤
            pinfo.Status = (int)M_Payment.PayType.Paid;
            pinfo.PlatformInfo = PayPlat;
            pinfo.SuccessTime = DateTime.Now;
            pinfo.PayTime = DateTime.Now;
            pinfo.CStatus = true;
            pinfo.MoneyTrue = money;
            // The paid status is saved before the order loop, so orders are finished against a
            // record already marked paid.
            bll.Update(pinfo);
            foreach (DataRow dr in odb.GetOrderbyOrderNo(pinfo.PaymentNum).Rows)
            {
                M_OrderList odinfo = odb.SelModelByOrderNo(dr["OrderNo"].ToString());
                OrderHelper.FinalStep(pinfo, odinfo, ploginfo);
            }
            //------------预付款消费
            if (pinfo.UseSicon > 0)
            {
                // Each deduction runs only when its amount is above zero, and each is logged with
                // the payment number.
                buser.MinusVMoney(pinfo.UserID, pinfo.UseSicon, M_UserExpHis.SType.SpendingSicon, "订单支付,支付单号[" + pinfo.PayNo + "]");
            }
            //------------小金库消费
            if (pinfo.UsePurse > 0)
            {
                buser.MinusVMoney(pinfo.UserID, pinfo.UsePurse, M_UserExpHis.SType.SpendingMoney, "订单支付,支付单号[" + pinfo.PayNo + "]");
            }
            return CommonReturn.Success();
        }

    }
}

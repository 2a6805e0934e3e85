/*
 * Handles payment records through the data layer. Beyond insert, update, delete and select, it
 * offers a status change by PID, a combined insert-or-update call, deletes and selects built from
 * caller-supplied SQL fragments, and per-GM or per-area queries. Each method forwards to one
 * shared data-access object and returns its result without changes.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_GM_Pay
    {
        private static readonly ID_GM_Pay dal = EvreTix.DALFactory.IDal.CreateGM_Pay();
        public B_GM_Pay()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_GM_Pay gmPay)
		{
			return dal.GetInsert(gmPay);
		}
		public bool GetUpdate(EvreTix.Model.M_GM_Pay gmPay)
		{
			return dal.GetUpdate(gmPay);
		}

        /// <summary>
        /// Both the PID and the new status are passed as raw strings, and nothing is validated
        /// here.
        /// </summary>
        public bool UpdateStatus(string PID,string Status)
        {
            return dal.UpdateStatus(PID,Status);
        }
        /// <summary>
        /// Unlike GetInsert, this returns only a success flag and no integer.
        /// </summary>
        public bool InsertUpdate(M_GM_Pay gmPay)
        {
            return dal.InsertUpdate(gmPay);
        }
		public bool GetDelete(int GM_PayID)
		{
			return dal.GetDelete(GM_PayID);
		}
		/// <summary>
		/// The condition text is forwarded exactly as written, so the caller is responsible for
		/// building a correct SQL fragment.
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			return dal.Delete_Where( strSQL);
		}
		
		public M_GM_Pay GetSelect(int GM_PayID)
		{
			return dal.GetSelect(GM_PayID);
		}
		/// <summary>
		/// The condition, column list and ordering fragments are passed to the data layer in the
		/// same order, and none of them is altered here.
		/// </summary>
		public DataTable Select_Where(string  strSQL, string strSelect, string Orderby)
		{
			return dal.Select_Where( strSQL,strSelect, Orderby);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion

        /// <summary>
        /// 根据PaymentnNum账单号查询PId
        /// </summary>
        /// <param name="paymentNum"></param>
        /// <returns></returns>
         public M_GM_Pay GetPayBypmn(string paymentNum)
         {
          return   dal.GetPayBypmn(paymentNum);
         }

         public int isHidden(int GMID, int areaID)
         {
             return dal.isHidden(GMID, areaID);
         }

         public int success(int GMID, int areaID)
         {
             return dal.success(GMID, areaID);
         }

         /// <summary>
         /// The DateTime comes straight from the data layer, which also decides what is returned
         /// when no matching payment exists.
         /// </summary>
         public DateTime maxPaytime_hidden(int GMID)
         {
             return dal.maxPaytime_hidden(GMID);
         }


        /// <summary>
        /// 查询我所在游戏以外的订单信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOther()
        {
            return dal.SelectOther();
        }

        /// <summary>
        /// The statement text built by the caller reaches the data layer unchanged.
        /// </summary>
        public DataTable SelectOrder(string Excsql)
        {
            return dal.SelectOrder(Excsql);
        }

    }
}

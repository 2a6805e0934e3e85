/*
 * Reads and writes ZL_UserOrderinfo order rows on SQL Server for the ID_UserOrderList interface,
 * and computes a few sales statistics that join zl_Usercartpro, ZL_UserShop, ZL_Node, ZL_User and
 * ZL_Orderinfo. Each public method builds its own command text or parameter array, passes it to
 * the static SqlHelper, and returns the bool, scalar, DataTable or M_UserOrderList that comes
 * back. The class has no fields, so nothing is carried from one call to the next. Add and Update
 * share GetParameters, which maps the model to a fixed list of positional parameters. Single-row
 * reads go through PR_UserOrderinfo_GetById and GetOrderListInfoFromReader. Code-driven filters
 * are built in switch statements, and comma-separated id lists pass through SafeIdList before they
 * are spliced into IN clauses.
 */
namespace EvreTix.SQLDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using EvreTix.Common;
    using EvreTix.IDAL;
    using EvreTix.Model;

    /// <summary>
    /// Implements ID_UserOrderList with no instance fields, so every instance behaves like a fresh
    /// one and all database work goes through the static SqlHelper.
    /// </summary>
    public class SD_UserOrderList : ID_UserOrderList
    {
        public SD_UserOrderList()
        {
        }
        /// <summary>
        /// Sends the whole model through GetParameters to PR_UserOrderinfo_Add, so that procedure
        /// must declare each of the 51 parameter names GetParameters creates. The bool is whatever
        /// SqlHelper.ExecuteProc reports.
        /// </summary>
        public bool Add(M_UserOrderList m_UserOrderList)
        {
            string sp_Name = "PR_UserOrderinfo_Add";
            SqlParameter[] parameterArray2 = this.GetParameters(m_UserOrderList);
            return SqlHelper.ExecuteProc(sp_Name, parameterArray2);
        }

        public bool DeleteByID(int OrderListId)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameterArray1[0].Value = OrderListId;
            return SqlHelper.ExecuteProc("PR_UserOrderinfo_Del", parameterArray1);
        }
        /// <summary>
        /// Deletes every ZL_UserOrderinfo row whose id appears in OrderList. SafeIdList keeps only
        /// integers, so "3, '7',x" deletes ids 3 and 7. An empty or all-invalid list becomes "in
        /// (0)", which removes nothing unless a row has id 0.
        /// </summary>
        public bool Delorderlist(string OrderList)
        {
            string cmdText = "delete from ZL_UserOrderinfo where (id in (" + SafeIdList(OrderList) + "))";
            return SqlHelper.ExecuteSql(cmdText, null);
        }
        /// <summary>
        /// info is written as the SET clause exactly as given, so the caller must pass a complete
        /// assignment list such as "Settle=1,Signed=1". The integer id is appended directly after
        /// "id=".
        /// </summary>
        public bool UpOrderinfo(string info, int id)
        {
            string cmdText = "update ZL_UserOrderinfo set " + info + " where id=" + id;
            return SqlHelper.ExecuteSql(cmdText, null);
        }
        /// <summary>
        /// Ranks products by quantity. It sums pronum per proid and proname over zl_Usercartpro
        /// lines whose order has Paymentstatus=1 and Aside=0 and whose product is a ZL_UserShop row
        /// owned by UserID. The sum is returned as column cc, largest first.
        /// </summary>
        public DataTable viewprolist(int UserID)
        {
            string cmdText = "select sum(pronum) as cc,proid,proname from zl_Usercartpro where Orderlistid in (select id from zl_Userorderinfo where Paymentstatus=1 and Aside=0) and proid in (select ID from ZL_UserShop where UserID=" + UserID + ") Group BY proid,proname order by cc desc";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Returns the ZL_Node rows referenced by the top 100 of those products, ranked by summed
        /// pronum. Each node appears once however many of its products qualify. The outer select
        /// has no ORDER BY, so the rows come back in no guaranteed order.
        /// </summary>
        public DataTable viewproinfolist(int UserID)
        {
            string cmdText = "select * from ZL_Node where NodeID in (select nodeid from ZL_UserShop where id in (select top 100 proid from zl_Usercartpro where Orderlistid in (select id from zl_Userorderinfo where Paymentstatus=1 and Aside=0) and proid in (select ID from ZL_UserShop where UserID=" + UserID + ") Group BY proid order by sum(pronum) desc))";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Totals pronum for products of node nodeid that also fall in that top-100 ranking. The
        /// Paymentstatus=1 and Aside=0 condition sits inside the ranking subquery, while the outer
        /// sum counts every cart line of the qualifying products. DataConverter.CLng turns the
        /// scalar into an int.
        /// </summary>
        public int showpronum(int nodeid, int UserID)
        {
            string cmdText = "select sum(pronum) from zl_Usercartpro where proid in (select id from ZL_UserShop where nodeid=" + nodeid + "  and (id in (select top 100 proid from zl_Usercartpro where Orderlistid in(select id from zl_Userorderinfo where Paymentstatus=1 and Aside=0) and proid in (select ID from ZL_UserShop where UserID=" + UserID + ") Group BY proid order by sum(pronum) desc)))";
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, null));
        }
        /// <summary>
        /// Returns ZL_User rows whose username equals the Rename of some ZL_UserOrderinfo order
        /// with Aside=0 that contains a product from UserID's ZL_UserShop rows. The inner TOP 100
        /// caps the candidate Rename values before they are matched against usernames.
        /// </summary>
        public DataTable orderuser(int UserID)
        {
            string cmdText = "select * from ZL_User where username in (select top 100 Rename from zl_Userorderinfo where Aside=0 and id in (select Orderlistid from zl_Usercartpro where proid in (select ID from ZL_UserShop where UserID=" + UserID + ")) Group by Rename,id order by count(Rename) desc)";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Same shape as orderuser, but the orders come from ZL_Orderinfo and must also have
        /// Paymentstatus=1.
        /// </summary>
        public DataTable orderbuyuser(int UserID)
        {
            string cmdText = "select * from ZL_User where username in (select top 100 Rename from ZL_Orderinfo where Aside=0 and Paymentstatus=1 and id in (select Orderlistid from zl_Usercartpro where proid in (select ID from ZL_UserShop where UserID=" + UserID + ")) Group by Rename,id order by count(Rename) desc)";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Counts ZL_Orderinfo orders with Aside=0 whose Rename equals username and that hold at
        /// least one product from UserID's shop rows. A null username is sent as "", which matches
        /// only rows whose Rename is empty.
        /// </summary>
        public int orderusernum(string username, int UserID)
        {
            string cmdText = "select count(*) from ZL_Orderinfo where Aside=0 and Rename=@username and id in (select Orderlistid from zl_Usercartpro where proid in (select ID from ZL_UserShop where UserID=" + UserID + "))";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@username", username ?? "")
            };
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, cmdParameters));
        }
        /// <summary>
        /// Adds Paymentstatus=1 to the orderusernum conditions, so for the same inputs this count
        /// is never larger than orderusernum's.
        /// </summary>
        public int orderusernums(string username, int UserID)
        {
            string cmdText = "select count(*) from ZL_Orderinfo where Aside=0 and Paymentstatus=1 and Rename=@username and id in (select Orderlistid from zl_Usercartpro where proid in (select ID from ZL_UserShop where UserID=" + UserID + "))";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@username", username ?? "")
            };
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, cmdParameters));
        }
        public bool Update(M_UserOrderList m_UserOrderList)
        {
            SqlParameter[] parameterArray = this.GetParameters(m_UserOrderList);
            return SqlHelper.ExecuteProc("PR_UserOrderinfo_Update", parameterArray);
        }
        /// <summary>
        /// Runs PR_UserOrderinfo_Getallmoney for one user and converts the scalar with
        /// Convert.ToInt32. That conversion returns 0 for a null result and rounds a decimal to the
        /// nearest integer with ties to even, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        public int Getmoney(int userid)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@UserID", SqlDbType.Int, 4) };
            parameterArray1[0].Value = userid;
            return Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.StoredProcedure, "PR_UserOrderinfo_Getallmoney", parameterArray1));
        }
        /// <summary>
        /// Returns every order, highest id first, with no shop or type filter.
        /// </summary>
        public DataTable GetOrderListAll()
        {
            string cmdText = "select * from ZL_UserOrderinfo order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Same listing narrowed to the order types in ordertype. A null or empty value skips the
        /// filter entirely, while a non-empty value with no integers becomes "IN (0)".
        /// </summary>
        public DataTable GetOrderListAll(string ordertype)
        {
            string cmdText = "select * from ZL_UserOrderinfo WHERE 1=1";
            if (!string.IsNullOrEmpty(ordertype))
            {
                cmdText += " AND ordertype IN (" + SafeIdList(ordertype) + ")";
            }
            cmdText += "  order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Exact match on OrderNo, with a null number sent as "". If order numbers repeat, several
        /// rows come back, highest id first.
        /// </summary>
        public DataTable GetOrderbyOrderNo(string OrderNo)
        {
            string cmdText = "select * from ZL_UserOrderinfo where OrderNo = @OrderNo order by(id) desc";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@OrderNo", OrderNo ?? "")
            };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, cmdParameters);
        }
        /// <summary>
        /// Returns rows whose id is in idlist (after SafeIdList) and that belong to shop Sid.
        /// Unlike the listing methods, the Sid condition is always applied here, even when Sid is
        /// negative.
        /// </summary>
        public DataTable GetOrderbyOrderlist(string idlist, int Sid)
        {
            string cmdText = "select * from ZL_UserOrderinfo where id in (" + SafeIdList(idlist) + ") and Sid=" + Sid;
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Picks a WHERE condition from the type code, then appends the shop filter and the
        /// ordering. Codes 1 and 3 and any unknown value return all rows. The date codes use
        /// datediff(day, addtime, getdate()), which counts midnight boundaries. Code 2 therefore
        /// keeps orders added today, code 4 the ten calendar days ending today, and code 5 the last
        /// 31.
        /// </summary>
        public DataTable GetOrderListtype(int type, int Sid)
        {
            string cmdText = "";
            switch (type)
            {
                case 2:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<1 ";
                    break;

                case 3:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;

                case 4:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<10 ";
                    break;

                case 5:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<31 ";
                    break;

                // Codes 6 to 12 keep rows whose flag column is anything but 1, and codes 13 to 17
                // keep rows where Aside, Suspended, StateLogistics, Signed or Settle equals 1.
                case 6:
                    cmdText = "select * from ZL_UserOrderinfo where OrderStatus<>1 ";
                    break;

                case 7:
                    cmdText = "select * from ZL_UserOrderinfo where Paymentstatus<>1 ";
                    break;

                // Code 8 compares two amount columns of the same row instead of testing a flag.
                case 8:
                    cmdText = "select * from ZL_UserOrderinfo where Ordersamount>=Receivablesamount ";
                    break;

                case 9:
                    cmdText = "select * from ZL_UserOrderinfo where StateLogistics<>1 ";
                    break;

                case 10:
                    cmdText = "select * from ZL_UserOrderinfo where Signed<>1 ";
                    break;

                case 11:
                    cmdText = "select * from ZL_UserOrderinfo where Settle<>1 ";
                    break;

                case 12:
                    cmdText = "select * from ZL_UserOrderinfo where Developedvotes<>1 ";
                    break;

                case 13:
                    cmdText = "select * from ZL_UserOrderinfo where Aside=1 ";
                    break;

                case 14:
                    cmdText = "select * from ZL_UserOrderinfo where Suspended=1 ";
                    break;

                case 15:
                    cmdText = "select * from ZL_UserOrderinfo where StateLogistics=1 ";
                    break;

                case 16:
                    cmdText = "select * from ZL_UserOrderinfo where Signed=1 ";
                    break;

                case 17:
                    cmdText = "select * from ZL_UserOrderinfo where Settle=1 ";
                    break;

                case 1:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;

                default:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;
            }
            // A Sid of -1 or lower means every shop, while 0 and above adds the shop condition.
            // For example, type 4 with Sid 3 yields "... datediff(day,addtime,getdate())<10  and
            // SId =3  order by(id) desc". The appended fragments begin with spaces, so they stay
            // separate from the case text.
            if (Sid > -1)
            {
                cmdText = cmdText + " and SId =" + Sid;
            }
            cmdText += "  order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Searches the one column chosen by type for keyinfo anywhere in its value, and unknown
        /// codes fall back to OrderNo as code 1 does. Code 9 instead matches orders that have a
        /// ZL_CartPro line whose Proname contains the text.
        /// </summary>
        public DataTable Getsouchinfo(int type, string keyinfo, int Sid)
        {
            string cmdText = "";
            switch (type)
            {
                case 1:
                    cmdText = "select * from ZL_UserOrderinfo where OrderNo like @keyinfo ";
                    break;

                case 2:
                    cmdText = "select * from ZL_UserOrderinfo where Reuser like @keyinfo ";
                    break;

                case 3:
                    cmdText = "select * from ZL_UserOrderinfo where Rename like @keyinfo ";
                    break;

                case 4:
                    cmdText = "select * from ZL_UserOrderinfo where Receiver like @keyinfo";
                    break;

                case 5:
                    cmdText = "select * from ZL_UserOrderinfo where Jiedao like @keyinfo ";
                    break;

                case 6:
                    cmdText = "select * from ZL_UserOrderinfo where Phone like @keyinfo ";
                    break;

                case 7:
                    cmdText = "select * from ZL_UserOrderinfo where AddTime like @keyinfo ";
                    break;

                case 8:
                    cmdText = "select * from ZL_UserOrderinfo where Ordermessage like @keyinfo ";
                    break;

                case 9:
                    cmdText = "select * from ZL_UserOrderinfo where id in (select Orderlistid from ZL_CartPro where Proname like @keyinfo)  ";
                    break;

                case 10:
                    cmdText = "select * from ZL_UserOrderinfo where Email like @keyinfo";
                    break;

                case 11:
                    cmdText = "select * from ZL_UserOrderinfo where Invoice like @keyinfo ";
                    break;

                case 12:
                    cmdText = "select * from ZL_UserOrderinfo where Internalrecords like @keyinfo ";
                    break;

                case 13:
                    cmdText = "select * from ZL_UserOrderinfo where AddUser like @keyinfo ";
                    break;

                default:
                    cmdText = "select * from ZL_UserOrderinfo where OrderNo like @keyinfo ";
                    break;
            }
            // Only Sid is written into the text here, while the search key stays a bound
            // parameter.
            if (Sid > -1)
            {
                cmdText = cmdText + " and SId =" + Sid;
            }
            cmdText += "  order by(id) desc";
            // keyinfo is wrapped in % on both sides, so "ab" becomes "%ab%", a contains-match. A
            // null keyinfo concatenates to "%%", which matches every non-null value of the column.
            // Any % or _ typed into keyinfo keeps its LIKE wildcard meaning.
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@keyinfo", "%" + keyinfo + "%")
            };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, cmdParameters);
        }
        /// <summary>
        /// Same type codes as the two-argument overload, plus an optional order-type list appended
        /// after the shop condition. A new code has to be added to both switch blocks for the
        /// overloads to agree.
        /// </summary>
        public DataTable GetOrderListtype(int type, int Sid, string ordertype)
        {
            string cmdText = "";
            switch (type)
            {
                case 2:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<1 ";
                    break;

                case 3:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;

                case 4:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<10 ";
                    break;

                case 5:
                    cmdText = "select * from ZL_UserOrderinfo where datediff(day,addtime,getdate())<31 ";
                    break;

                case 6:
                    cmdText = "select * from ZL_UserOrderinfo where OrderStatus<>1 ";
                    break;

                case 7:
                    cmdText = "select * from ZL_UserOrderinfo where Paymentstatus<>1 ";
                    break;

                case 8:
                    cmdText = "select * from ZL_UserOrderinfo where Ordersamount>=Receivablesamount ";
                    break;

                case 9:
                    cmdText = "select * from ZL_UserOrderinfo where StateLogistics<>1 ";
                    break;

                case 10:
                    cmdText = "select * from ZL_UserOrderinfo where Signed<>1 ";
                    break;

                case 11:
                    cmdText = "select * from ZL_UserOrderinfo where Settle<>1 ";
                    break;

                case 12:
                    cmdText = "select * from ZL_UserOrderinfo where Developedvotes<>1 ";
                    break;

                case 13:
                    cmdText = "select * from ZL_UserOrderinfo where Aside=1 ";
                    break;

                case 14:
                    cmdText = "select * from ZL_UserOrderinfo where Suspended=1 ";
                    break;

                case 15:
                    cmdText = "select * from ZL_UserOrderinfo where StateLogistics=1 ";
                    break;

                case 16:
                    cmdText = "select * from ZL_UserOrderinfo where Signed=1 ";
                    break;

                case 17:
                    cmdText = "select * from ZL_UserOrderinfo where Settle=1 ";
                    break;

                case 1:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;

                default:
                    cmdText = "select * from ZL_UserOrderinfo where 1=1 ";
                    break;
            }
            if (Sid > -1)
            {
                cmdText = cmdText + " and SId =" + Sid;
            }
            // The type filter is ANDed after the status and shop filters. For example, type 6, Sid
            // -1 and ordertype "2,3" give "where OrderStatus<>1  AND OrderType IN(2,3)  order
            // by(id) desc".
            if (!string.IsNullOrEmpty(ordertype))
            {
                cmdText += " AND OrderType IN(" + SafeIdList(ordertype) + ")";
            }
            cmdText += "  order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Search overload with the same column codes as the three-argument version, plus an
        /// optional order-type list. The key is bound as a parameter, while Sid and the type ids
        /// are written into the text.
        /// </summary>
        public DataTable Getsouchinfo(int type, string keyinfo, int Sid, string orderType)
        {
            string cmdText = "";
            switch (type)
            {
                case 1:
                    cmdText = "select * from ZL_UserOrderinfo where OrderNo like @keyinfo ";
                    break;

                case 2:
                    cmdText = "select * from ZL_UserOrderinfo where Reuser like @keyinfo ";
                    break;

                case 3:
                    cmdText = "select * from ZL_UserOrderinfo where Rename like @keyinfo ";
                    break;

                case 4:
                    cmdText = "select * from ZL_UserOrderinfo where Receiver like @keyinfo";
                    break;

                case 5:
                    cmdText = "select * from ZL_UserOrderinfo where Jiedao like @keyinfo ";
                    break;

                case 6:
                    cmdText = "select * from ZL_UserOrderinfo where Phone like @keyinfo ";
                    break;

                case 7:
                    cmdText = "select * from ZL_UserOrderinfo where AddTime like @keyinfo ";
                    break;

                case 8:
                    cmdText = "select * from ZL_UserOrderinfo where Ordermessage like @keyinfo ";
                    break;

                case 9:
                    cmdText = "select * from ZL_UserOrderinfo where id in (select Orderlistid from ZL_CartPro where Proname like @keyinfo)  ";
                    break;

                case 10:
                    cmdText = "select * from ZL_UserOrderinfo where Email like @keyinfo";
                    break;

                case 11:
                    cmdText = "select * from ZL_UserOrderinfo where Invoice like @keyinfo ";
                    break;

                case 12:
                    cmdText = "select * from ZL_UserOrderinfo where Internalrecords like @keyinfo ";
                    break;

                case 13:
                    cmdText = "select * from ZL_UserOrderinfo where AddUser like @keyinfo ";
                    break;

                default:
                    cmdText = "select * from ZL_UserOrderinfo where OrderNo like @keyinfo ";
                    break;
            }
            if (Sid > -1)
            {
                cmdText = cmdText + " and SId =" + Sid;
            }
            // A null or empty orderType skips this condition, and a list with no integers becomes
            // IN(0).
            if (!string.IsNullOrEmpty(orderType))
            {
                cmdText += " AND ORdertype IN(" + SafeIdList(orderType) + ")";
            }
            cmdText += "  order by(id) desc";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@keyinfo", "%" + keyinfo + "%")
            };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, cmdParameters);
        }
        /// <summary>
        /// Loads one order through PR_UserOrderinfo_GetById. When no row is returned it gives a
        /// new, empty M_UserOrderList rather than null, so callers must check the returned model's
        /// contents to detect a missing order.
        /// </summary>
        public M_UserOrderList GetOrderListByid(int OrderListId)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameterArray1[0].Value = OrderListId;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_UserOrderinfo_GetById", parameterArray1))
            {
                if (reader.Read())
                {
                    // GetOrderListInfoFromReader maps only the current row and closes the reader
                    // itself before returning.
                    return this.GetOrderListInfoFromReader(reader);
                }
                return new M_UserOrderList();
            }
        }
        /// <summary>
        /// Calls the same procedure as GetOrderListByid but returns the result as a DataTable, so
        /// the caller gets whatever columns the procedure selects.
        /// </summary>
        public DataTable GetOrderListsByid(int OrderListId)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameterArray1[0].Value = OrderListId;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_UserOrderinfo_GetById", parameterArray1);
        }
        /// <summary>
        /// Copies the current reader row into a new model, one column per field. Each value passes
        /// through ToString, then through a DataConverter helper for numbers and dates, so DBNull
        /// (whose ToString is "") becomes whatever those helpers make of an empty string. A column
        /// the procedure does not return makes the name indexer throw IndexOutOfRangeException.
        /// Read() must already have returned true, and the reader is closed on return.
        /// </summary>
        private M_UserOrderList GetOrderListInfoFromReader(SqlDataReader reader)
        {
            M_UserOrderList list = new M_UserOrderList();
            list.id = DataConverter.CLng(reader["id"].ToString());
            list.OrderNo = reader["OrderNo"].ToString();
            list.Reuser = reader["Reuser"].ToString();
            list.Receiver = reader["Receiver"].ToString();
            list.Rename = reader["Rename"].ToString();
            list.Guojia = reader["Guojia"].ToString();
            list.Shengfen = reader["Shengfen"].ToString();
            list.Chengshi = reader["Chengshi"].ToString();
            list.Diqu = reader["Diqu"].ToString();
            list.Jiedao = reader["Jiedao"].ToString();
            list.ZipCode = reader["ZipCode"].ToString();
            list.Phone = reader["Phone"].ToString();
            list.Email = reader["Email"].ToString();
            list.Mobile = DataConverter.CLng(reader["Mobile"].ToString());
            list.Delivery = DataConverter.CLng(reader["Delivery"].ToString());
            list.Outstock = DataConverter.CLng(reader["Outstock"].ToString());
            list.Deliverytime = DataConverter.CLng(reader["Deliverytime"].ToString());
            list.Payment = DataConverter.CLng(reader["Payment"].ToString());
            list.Invoice = reader["Invoice"].ToString();
            list.Ordermessage = reader["Ordermessage"].ToString();
            list.Merchandiser = reader["Merchandiser"].ToString();
            list.Internalrecords = reader["Internalrecords"].ToString();
            list.Ordersamount = DataConverter.CDouble(reader["Ordersamount"].ToString());
            list.Receivablesamount = DataConverter.CDouble(reader["Receivablesamount"].ToString());
            list.Specifiedprice = DataConverter.CDouble(reader["Specifiedprice"].ToString());
            list.Freight = DataConverter.CDouble(reader["Freight"].ToString());
            list.Invoiceneeds = DataConverter.CLng(reader["Invoiceneeds"].ToString());
            list.Developedvotes = DataConverter.CLng(reader["Developedvotes"].ToString());
            list.OrderStatus = DataConverter.CLng(reader["OrderStatus"].ToString());
            list.Paymentstatus = DataConverter.CLng(reader["Paymentstatus"].ToString());
            list.StateLogistics = DataConverter.CLng(reader["StateLogistics"].ToString());
            list.Signed = DataConverter.CLng(reader["Signed"].ToString());
            list.Settle = DataConverter.CLng(reader["Settle"].ToString());
            list.Aside = DataConverter.CLng(reader["Aside"].ToString());
            list.Suspended = DataConverter.CLng(reader["Suspended"].ToString());
            list.Ordertype = DataConverter.CLng(reader["Ordertype"].ToString());
            list.AddTime = DataConverter.CDate(reader["AddTime"].ToString());
            list.AddUser = reader["AddUser"].ToString();
            list.Userid = DataConverter.CLng(reader["Userid"].ToString());
            list.Colonel = DataConverter.CLng(reader["Colonel"].ToString());
            list.ColonelNum = DataConverter.CLng(reader["ColonelNum"].ToString());
            list.ColonelMoney = DataConverter.CDouble(reader["ColonelMoney"].ToString());
            list.ColonelNowNum = DataConverter.CLng(reader["ColonelNowNum"].ToString());
            list.ColonelTime = DataConverter.CDate(reader["ColonelTime"].ToString());
            list.SId = DataConverter.CLng(reader["SId"].ToString());
            list.ReceiTime = DataConverter.CDate(reader["ReceiTime"].ToString());
            list.packID = DataConverter.CLng(reader["packID"].ToString());
            list.MobileNum = reader["MobileNum"].ToString();
            list.ExpressDelivery = reader["ExpressDelivery"].ToString();
            list.OrderSta_Remark = reader["OrderSta_Remark"].ToString();
            list.Logis_Remark = reader["Logis_Remark"].ToString();
            list.PayState_Remark = reader["PayState_Remark"].ToString();
            list.SignState_Remark = reader["SignState_Remark"].ToString();
            list.Deveryinfo = reader["Deveryinfo"].ToString();
            list.DeliUserID = DataConverter.CLng(reader["DeliUserID"].ToString());
            list.UserState = DataConverter.CLng(reader["UserState"].ToString());
            list.Remark = reader["Remark"].ToString();
            list.Suspended_remark = reader["Suspended_remark"].ToString();
            list.OrderItemID = DataConverter.CLng(reader["OrderItemID"].ToString());
            list.ExpressNum = reader["ExpressNum"].ToString();
            reader.Close();
            reader.Dispose();
            return list;
        }
        /// <summary>
        /// Reports whether PR_UserOrderinfo_GetById yields anything for id, using SqlHelper.Exists
        /// instead of loading the row.
        /// </summary>
        public bool FondOrder(int id)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameterArray1[0].Value = id;
            return SqlHelper.Exists(CommandType.StoredProcedure, "PR_UserOrderinfo_GetById", parameterArray1);
        }
        public DataTable GetOrderListByUid(int id)
        {
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameterArray1[0].Value = id;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_UserOrderinfo_GetById", parameterArray1);
        }
        /// <summary>
        /// Lists orders whose Rename equals Username, with an extra condition picked by type. The
        /// query set before the switch stays in force for any type outside 0 to 7, so those values
        /// list all of the user's orders, as type 0 does.
        /// </summary>
        public DataTable GetUserlist(string Username, int type)
        {
            string cmdText = "select * from ZL_UserOrderinfo where Rename=@Username ";
            switch (type)
            {
                case 0:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username ";
                    break;

                case 1:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and OrderStatus=1 ";
                    break;

                case 2:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and StateLogistics=1 ";
                    break;

                // Code 3 needs both Aside and Suspended at 0, while code 4 accepts either Settle=1
                // or Signed=1. Codes 6 and 7 split on Colonel being 1 or 2.
                case 3:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and Aside=0 and Suspended=0 ";
                    break;

                case 4:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and (Settle=1 or Signed=1) ";
                    break;

                case 5:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and Aside=1 ";
                    break;

                case 6:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and Colonel=1 ";
                    break;

                case 7:
                    cmdText = "select * from ZL_UserOrderinfo where Rename=@Username and Colonel=2 ";
                    break;
            }
            // Every branch ends without a trailing keyword, so appending the ordering here is
            // valid for all of them.
            cmdText += " order by(id) desc";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@Username", Username ?? "")
            };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, cmdParameters);
        }
        /// <summary>
        /// Runs strsql exactly as given through the one-argument SqlHelper.ExecuteSql overload.
        /// Nothing here ties the text to ZL_UserOrderinfo.
        /// </summary>
        public bool OrderListColumnAdd(string strsql)
        {
            return SqlHelper.ExecuteSql(strsql);
        }
        private SqlParameter[] GetParameters(M_UserOrderList m_UserOrderList)
        {
            // The 0xff sizes are 255 characters. The NText, Money, Int and most DateTime
            // parameters are created without an explicit size.
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int), new SqlParameter("@OrderNo", SqlDbType.NVarChar, 50), new SqlParameter("@Reuser", SqlDbType.NVarChar, 0xff), new SqlParameter("@Receiver", SqlDbType.NVarChar, 50), new SqlParameter("@Rename", SqlDbType.NVarChar, 0xff), new SqlParameter("@Guojia", SqlDbType.NVarChar, 0xff), new SqlParameter("@Shengfen", SqlDbType.NVarChar, 0xff), new SqlParameter("@Chengshi", SqlDbType.NVarChar, 0xff), new SqlParameter("@Diqu", SqlDbType.NVarChar, 0xff), new SqlParameter("@Jiedao", SqlDbType.NVarChar, 0xff), new SqlParameter("@ZipCode", SqlDbType.NVarChar, 50), new SqlParameter("@Phone", SqlDbType.NVarChar, 50), new SqlParameter("@Email", SqlDbType.NVarChar, 50), new SqlParameter("@Mobile", SqlDbType.NVarChar, 50), new SqlParameter("@Delivery", SqlDbType.Int), new SqlParameter("@Outstock", SqlDbType.Int), new SqlParameter("@Deliverytime", SqlDbType.Int), new SqlParameter("@Payment", SqlDbType.Int), new SqlParameter("@Invoice", SqlDbType.NText), new SqlParameter("@Ordermessage", SqlDbType.NText), new SqlParameter("@Merchandiser", SqlDbType.NVarChar, 50), new SqlParameter("@Internalrecords", SqlDbType.NText), new SqlParameter("@Ordersamount", SqlDbType.Money), new SqlParameter("@Receivablesamount", SqlDbType.Money), new SqlParameter("@Specifiedprice", SqlDbType.Money), new SqlParameter("@Freight", SqlDbType.Int), new SqlParameter("@Invoiceneeds", SqlDbType.Int), new SqlParameter("@Developedvotes", SqlDbType.Int), new SqlParameter("@OrderStatus", SqlDbType.Int), new SqlParameter("@Paymentstatus", SqlDbType.Int), new SqlParameter("@StateLogistics", SqlDbType.Int), new SqlParameter("@Signed", SqlDbType.Int), new SqlParameter("@Settle", SqlDbType.Int), new SqlParameter("@Aside", SqlDbType.Int), new SqlParameter("@Suspended", SqlDbType.Int), new SqlParameter("@Ordertype", SqlDbType.Int), new SqlParameter("@AddTime", SqlDbType.DateTime, 8), new SqlParameter("@AddUser", SqlDbType.NVarChar, 0xff), new SqlParameter("@Userid", SqlDbType.Int), new SqlParameter("@Colonel", SqlDbType.Int), new SqlParameter("@ColonelNum", SqlDbType.Int), new SqlParameter("@ColonelMoney", SqlDbType.Money), new SqlParameter("@ColonelNowNum", SqlDbType.Int), new SqlParameter("@ColonelTime", SqlDbType.DateTime), new SqlParameter("@SId", SqlDbType.Int), new SqlParameter("@packID", SqlDbType.Int), new SqlParameter("@MobileNum", SqlDbType.NVarChar, 50), new SqlParameter("@Remark", SqlDbType.NText), new SqlParameter("@ReceiTime", SqlDbType.DateTime), new SqlParameter("@Deveryinfo", SqlDbType.NText), new SqlParameter("@ExpressNum", SqlDbType.NVarChar, 400) };
            SqlParameter[] parameterArray = parameterArray1;
            // Fields that GetOrderListInfoFromReader fills but this list omits, such as
            // OrderItemID, DeliUserID, UserState, ExpressDelivery, Suspended_remark and
            // OrderSta_Remark, are never sent by Add or Update.
            parameterArray[0].Value = m_UserOrderList.id;
            parameterArray[1].Value = m_UserOrderList.OrderNo;
            parameterArray[2].Value = m_UserOrderList.Reuser;
            parameterArray[3].Value = m_UserOrderList.Receiver;
            parameterArray[4].Value = m_UserOrderList.Rename;
            parameterArray[5].Value = m_UserOrderList.Guojia;
            parameterArray[6].Value = m_UserOrderList.Shengfen;
            parameterArray[7].Value = m_UserOrderList.Chengshi;
            parameterArray[8].Value = m_UserOrderList.Diqu;
            parameterArray[9].Value = m_UserOrderList.Jiedao;
            parameterArray[10].Value = m_UserOrderList.ZipCode;
            parameterArray[11].Value = m_UserOrderList.Phone;
            parameterArray[12].Value = m_UserOrderList.Email;
            parameterArray[13].Value = m_UserOrderList.Mobile;
            parameterArray[14].Value = m_UserOrderList.Delivery;
            parameterArray[15].Value = m_UserOrderList.Outstock;
            parameterArray[0x10].Value = m_UserOrderList.Deliverytime;
            parameterArray[0x11].Value = m_UserOrderList.Payment;
            parameterArray[0x12].Value = m_UserOrderList.Invoice;
            parameterArray[0x13].Value = m_UserOrderList.Ordermessage;
            parameterArray[20].Value = m_UserOrderList.Merchandiser;
            parameterArray[0x15].Value = m_UserOrderList.Internalrecords;
            parameterArray[0x16].Value = m_UserOrderList.Ordersamount;
            parameterArray[0x17].Value = m_UserOrderList.Receivablesamount;
            parameterArray[0x18].Value = m_UserOrderList.Specifiedprice;
            parameterArray[0x19].Value = m_UserOrderList.Freight;
            parameterArray[0x1a].Value = m_UserOrderList.Invoiceneeds;
            parameterArray[0x1b].Value = m_UserOrderList.Developedvotes;
            parameterArray[0x1c].Value = m_UserOrderList.OrderStatus;
            parameterArray[0x1d].Value = m_UserOrderList.Paymentstatus;
            parameterArray[30].Value = m_UserOrderList.StateLogistics;
            parameterArray[0x1f].Value = m_UserOrderList.Signed;
            parameterArray[0x20].Value = m_UserOrderList.Settle;
            parameterArray[0x21].Value = m_UserOrderList.Aside;
            parameterArray[0x22].Value = m_UserOrderList.Suspended;
            parameterArray[0x23].Value = m_UserOrderList.Ordertype;
            parameterArray[0x24].Value = m_UserOrderList.AddTime;
            parameterArray[0x25].Value = m_UserOrderList.AddUser;
            parameterArray[0x26].Value = m_UserOrderList.Userid;
            parameterArray[0x27].Value = m_UserOrderList.Colonel;
            parameterArray[40].Value = m_UserOrderList.ColonelNum;
            parameterArray[0x29].Value = m_UserOrderList.ColonelMoney;
            parameterArray[0x2a].Value = m_UserOrderList.ColonelNowNum;
            parameterArray[0x2b].Value = m_UserOrderList.ColonelTime;
            parameterArray[0x2c].Value = m_UserOrderList.SId;
            parameterArray[0x2d].Value = m_UserOrderList.packID;
            parameterArray[0x2e].Value = m_UserOrderList.MobileNum;
            parameterArray[0x2f].Value = m_UserOrderList.Remark;
            parameterArray[0x30].Value = m_UserOrderList.ReceiTime;
            parameterArray[0x31].Value = m_UserOrderList.Deveryinfo;
            parameterArray[50].Value = m_UserOrderList.ExpressNum;
            return parameterArray;
        }


        /// <summary>
        /// Orders of a single shop, newest AddTime first rather than highest id.
        /// </summary>
        public DataTable GetSelectBySid(int sid)
        {
            string cmdText = "select * from ZL_UserOrderinfo where SId=@Sid ORDER BY AddTime DESC";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@Sid",sid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, cmdParameters);
        }

        /// <summary>
        /// The shop filter applies only when sid is above 0, so 0 or a negative value lists every
        /// shop. The listing methods above differ: they treat 0 as a real shop id and only -1 or
        /// lower as every shop.
        /// </summary>
        public DataTable GetSelectBySid(int sid, string ordetype)
        {
            string cmdText = "select * from ZL_UserOrderinfo where 1=1";
            if (sid > 0)
            {
                cmdText = cmdText + " AND  SId=" + sid;
            }
            if (!string.IsNullOrEmpty(ordetype))
            {
                cmdText += " AND Ordertype IN(" + SafeIdList(ordetype) + ")";
            }
            cmdText += "  ORDER BY AddTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }



        public bool GetUpdateState(int id, string updcondition)
        {
            string cmdText = "UPDATE ZL_UserOrderinfo SET " + updcondition + " WHERE ID=@ID";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@ID",id)
            };
            return SqlHelper.ExecuteSql(cmdText, cmdParameters);
        }

        /// <summary>
        /// Sets only OrderItemID, which Add and Update do not send, on the row with the given id.
        /// </summary>
        public bool GetUpdateItem(int id, int itemid)
        {
            string cmdText = "UPDATE ZL_UserOrderinfo SET OrderItemID=@OrderItemID WHERE ID=@ID";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@ID",id),
                new SqlParameter("@OrderItemID",itemid)
            };
            return SqlHelper.ExecuteSql(cmdText, cmdParameters);
        }

        /// <summary>
        /// Moves an order to shop sid by rewriting only SId. The argument order (sid, id) is the
        /// reverse of GetUpdateItem's (id, itemid).
        /// </summary>
        public bool GetUpdateSid(int sid, int id)
        {
            string cmdText = "UPDATE ZL_UserOrderinfo SET SId=@SId WHERE ID=@ID";
            SqlParameter[] cmdParameters = new SqlParameter[] {
                new SqlParameter("@ID",id),
                 new SqlParameter("@SId",sid)
            };
            return SqlHelper.ExecuteSql(cmdText, cmdParameters);
        }

        /// <summary>
        /// Turns a comma-separated string into integers for an IN clause. Each piece is trimmed of
        /// spaces, then of single quotes, before int.TryParse. Pieces that fail are dropped,
        /// whether empty, non-numeric or beyond the int range, so "12, '5',abc,,99999999999"
        /// becomes "12,5".
        /// </summary>
        private static string SafeIdList(string list)
        {
            List<string> ids = new List<string>();
            // A null list is treated as "", which splits into one empty piece that fails parsing.
            foreach (string item in (list ?? "").Split(','))
            {
                int value;
                if (int.TryParse(item.Trim().Trim('\''), out value))
                {
                    // Writing back value.ToString() rather than the input piece normalises the
                    // text, so "+007" is emitted as 7 and only digits and an optional minus sign
                    // reach the SQL.
                    ids.Add(value.ToString());
                }
            }
            // When nothing survives, "0" is returned so the caller's IN (...) is never empty and
            // still parses.
            return ids.Count > 0 ? string.Join(",", ids) : "0";
        }
    }
}

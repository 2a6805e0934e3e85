/*
 * Holds the data of one order as read/write properties over private fields. These are identifiers,
 * recipient strings, delivery and payment ints, double amounts, status ints each with its own
 * remark string, group-buy Colonel values, and logistics fields. Each property only stores and
 * returns its field. No amount is summed, no status is checked against another, and no remark is
 * tied to its status. Strings start as String.Empty, ints and doubles at 0, and DateTimes at
 * DateTime.MinValue. The Colonel properties match M_UserCart in names and types, so copying from a
 * cart is plain assignment. The Serializable mark writes the private m_ fields by name.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserOrderList
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        /// <summary>
        /// OrderNo is a string kept apart from the int id above. Neither is generated here, and
        /// they may differ independently.
        /// </summary>
        private string m_OrderNo = String.Empty;
        public string OrderNo
        {
            set { m_OrderNo = value; }
            get { return m_OrderNo; }
        }
        /// <summary>
        /// Reuser, Receiver and Rename are three separate strings. Setting one does not fill the
        /// others.
        /// </summary>
        private string m_Reuser = String.Empty;
        public string Reuser
        {
            set { m_Reuser = value; }
            get { return m_Reuser; }
        }
        private string m_Receiver = String.Empty;
        public string Receiver
        {
            set { m_Receiver = value; }
            get { return m_Receiver; }
        }
        private string m_Rename = String.Empty;
        public string Rename
        {
            set { m_Rename = value; }
            get { return m_Rename; }
        }
        /// <summary>
        /// Guojia, Shengfen, Chengshi, Diqu and Jiedao are stored as separate strings. No combined
        /// value is built from them in this class.
        /// </summary>
        private string m_Guojia = String.Empty;
        public string Guojia
        {
            set { m_Guojia = value; }
            get { return m_Guojia; }
        }
        private string m_Shengfen = String.Empty;
        public string Shengfen
        {
            set { m_Shengfen = value; }
            get { return m_Shengfen; }
        }
        private string m_Chengshi = String.Empty;
        public string Chengshi
        {
            set { m_Chengshi = value; }
            get { return m_Chengshi; }
        }
        private string m_Diqu = String.Empty;
        public string Diqu
        {
            set { m_Diqu = value; }
            get { return m_Diqu; }
        }
        private string m_Jiedao = String.Empty;
        public string Jiedao
        {
            set { m_Jiedao = value; }
            get { return m_Jiedao; }
        }
        /// <summary>
        /// ZipCode and Phone are strings, so leading zeros and separators are kept as typed.
        /// </summary>
        private string m_ZipCode = String.Empty;
        public string ZipCode
        {
            set { m_ZipCode = value; }
            get { return m_ZipCode; }
        }
        private string m_Phone = String.Empty;
        public string Phone
        {
            set { m_Phone = value; }
            get { return m_Phone; }
        }
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
        /// <summary>
        /// Mobile is an int, so it cannot hold anything beyond int.MaxValue, 2,147,483,647, or a
        /// leading zero. MobileNum further down is a separate string and is not synchronized with
        /// it.
        /// </summary>
        private int m_Mobile;
        public int Mobile
        {
            set { m_Mobile = value; }
            get { return m_Mobile; }
        }
        /// <summary>
        /// Delivery, Outstock, Deliverytime and Payment are ints with no enforced set of values.
        /// Deliverytime is an int, not a DateTime.
        /// </summary>
        private int m_Delivery;
        public int Delivery
        {
            set { m_Delivery = value; }
            get { return m_Delivery; }
        }
        private int m_Outstock;
        public int Outstock
        {
            set { m_Outstock = value; }
            get { return m_Outstock; }
        }
        private int m_Deliverytime;
        public int Deliverytime
        {
            set { m_Deliverytime = value; }
            get { return m_Deliverytime; }
        }
        private int m_Payment;
        public int Payment
        {
            set { m_Payment = value; }
            get { return m_Payment; }
        }
        /// <summary>
        /// Invoice is text while Invoiceneeds below is an int, and neither is checked against the
        /// other.
        /// </summary>
        private string m_Invoice = String.Empty;
        public string Invoice
        {
            set { m_Invoice = value; }
            get { return m_Invoice; }
        }
        private string m_Ordermessage = String.Empty;
        public string Ordermessage
        {
            set { m_Ordermessage = value; }
            get { return m_Ordermessage; }
        }
        /// <summary>
        /// Merchandiser and Internalrecords are plain strings and accept any text, empty included.
        /// </summary>
        private string m_Merchandiser = String.Empty;
        public string Merchandiser
        {
            set { m_Merchandiser = value; }
            get { return m_Merchandiser; }
        }
        private string m_Internalrecords = String.Empty;
        public string Internalrecords
        {
            set { m_Internalrecords = value; }
            get { return m_Internalrecords; }
        }
        /// <summary>
        /// Ordersamount, Receivablesamount, Specifiedprice and Freight are independent doubles. For
        /// example, Ordersamount 100.0 and Freight 10.0 leave Receivablesamount at 0.0 unless a
        /// caller assigns 110.0 or another value.
        /// </summary>
        private double m_Ordersamount;
        public double Ordersamount
        {
            set { m_Ordersamount = value; }
            get { return m_Ordersamount; }
        }
        private double m_Receivablesamount;
        public double Receivablesamount
        {
            set { m_Receivablesamount = value; }
            get { return m_Receivablesamount; }
        }
        private double m_Specifiedprice;
        public double Specifiedprice
        {
            set { m_Specifiedprice = value; }
            get { return m_Specifiedprice; }
        }
        private double m_Freight;
        public double Freight
        {
            set { m_Freight = value; }
            get { return m_Freight; }
        }
        private int m_Invoiceneeds;
        public int Invoiceneeds
        {
            set { m_Invoiceneeds = value; }
            get { return m_Invoiceneeds; }
        }
        /// <summary>
        /// Developedvotes is a bare int starting at 0, accepting any value.
        /// </summary>
        private int m_Developedvotes;
        public int Developedvotes
        {
            set { m_Developedvotes = value; }
            get { return m_Developedvotes; }
        }
        /// <summary>
        /// OrderStatus, Paymentstatus, StateLogistics, Signed, Settle, Aside and Suspended are
        /// independent ints. No transition order between them is enforced here, so any combination
        /// can be set.
        /// </summary>
        private int m_OrderStatus;
        public int OrderStatus
        {
            set { m_OrderStatus = value; }
            get { return m_OrderStatus; }
        }
        private int m_Paymentstatus;
        public int Paymentstatus
        {
            set { m_Paymentstatus = value; }
            get { return m_Paymentstatus; }
        }
        private int m_StateLogistics;
        public int StateLogistics
        {
            set { m_StateLogistics = value; }
            get { return m_StateLogistics; }
        }
        private int m_Signed;
        public int Signed
        {
            set { m_Signed = value; }
            get { return m_Signed; }
        }
        private int m_Settle;
        public int Settle
        {
            set { m_Settle = value; }
            get { return m_Settle; }
        }
        private int m_Aside;
        public int Aside
        {
            set { m_Aside = value; }
            get { return m_Aside; }
        }
        private int m_Suspended;
        public int Suspended
        {
            set { m_Suspended = value; }
            get { return m_Suspended; }
        }
        /// <summary>
        /// Ordertype is an int and is not derived from the Colonel fields or anything else.
        /// </summary>
        private int m_Ordertype;
        public int Ordertype
        {
            set { m_Ordertype = value; }
            get { return m_Ordertype; }
        }
        /// <summary>
        /// AddTime stays at DateTime.MinValue unless set. AddUser is a string, separate from the
        /// int Userid, and the two are not cross-checked.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private string m_AddUser = String.Empty;
        public string AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        /// <summary>
        /// The Colonel block mirrors M_UserCart. ColonelNowNum is not bounded by ColonelNum, and
        /// ColonelMoney is not included in Ordersamount.
        /// </summary>
        private int m_Colonel;
        public int Colonel
        {
            set { m_Colonel = value; }
            get { return m_Colonel; }
        }
        private int m_ColonelNum;
        public int ColonelNum
        {
            set { m_ColonelNum = value; }
            get { return m_ColonelNum; }
        }
        private double m_ColonelMoney;
        public double ColonelMoney
        {
            set { m_ColonelMoney = value; }
            get { return m_ColonelMoney; }
        }
        private int m_ColonelNowNum;
        public int ColonelNowNum
        {
            set { m_ColonelNowNum = value; }
            get { return m_ColonelNowNum; }
        }
        private DateTime m_ColonelTime;
        public DateTime ColonelTime
        {
            set { m_ColonelTime = value; }
            get { return m_ColonelTime; }
        }
        /// <summary>
        /// SId is separate from id and OrderItemID. Its capitalization differs from the SID in
        /// M_UnionInfo, so the two are different property names.
        /// </summary>
        private int m_SId;
        public int SId
        {
            set { m_SId = value; }
            get { return m_SId; }
        }
        /// <summary>
        /// ReceiTime is independent of AddTime and ColonelTime, and no ordering among them is
        /// enforced.
        /// </summary>
        private DateTime m_ReceiTime;
        public DateTime ReceiTime
        {
            set { m_ReceiTime = value; }
            get { return m_ReceiTime; }
        }
        /// <summary>
        /// packID is an int starting at 0, and nothing ties it to another field here.
        /// </summary>
        private int m_packID;
        public int packID
        {
            set { m_packID = value; }
            get { return m_packID; }
        }
        private string m_MobileNum = String.Empty;
        public string MobileNum
        {
            set { m_MobileNum = value; }
            get { return m_MobileNum; }
        }
        /// <summary>
        /// ExpressDelivery is free text and is stored apart from ExpressNum at the end of the
        /// class.
        /// </summary>
        private string m_ExpressDelivery = String.Empty;
        public string ExpressDelivery
        {
            set { m_ExpressDelivery = value; }
            get { return m_ExpressDelivery; }
        }
        /// <summary>
        /// OrderSta_Remark, Logis_Remark, PayState_Remark and SignState_Remark are plain strings.
        /// Changing a status int does not clear or update its matching remark.
        /// </summary>
        private string m_OrderSta_Remark = String.Empty;
        public string OrderSta_Remark
        {
            set { m_OrderSta_Remark = value; }
            get { return m_OrderSta_Remark; }
        }
        private string m_Logis_Remark = String.Empty;
        public string Logis_Remark
        {
            set { m_Logis_Remark = value; }
            get { return m_Logis_Remark; }
        }
        private string m_PayState_Remark = String.Empty;
        public string PayState_Remark
        {
            set { m_PayState_Remark = value; }
            get { return m_PayState_Remark; }
        }
        private string m_SignState_Remark = String.Empty;
        public string SignState_Remark
        {
            set { m_SignState_Remark = value; }
            get { return m_SignState_Remark; }
        }
        /// <summary>
        /// Deveryinfo is free text, separate from the ExpressDelivery and ExpressNum strings.
        /// </summary>
        private string m_Deveryinfo = String.Empty;
        public string Deveryinfo
        {
            set { m_Deveryinfo = value; }
            get { return m_Deveryinfo; }
        }
        /// <summary>
        /// DeliUserID is an int separate from Userid, so the two may hold different values.
        /// </summary>
        private int m_DeliUserID;
        public int DeliUserID
        {
            set { m_DeliUserID = value; }
            get { return m_DeliUserID; }
        }
        /// <summary>
        /// UserState is another bare int with no link to the order status fields above.
        /// </summary>
        private int m_UserState;
        public int UserState
        {
            set { m_UserState = value; }
            get { return m_UserState; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// Suspended_remark is not updated when Suspended changes, so callers must set both.
        /// </summary>
        private string m_Suspended_remark = String.Empty;
        public string Suspended_remark
        {
            set { m_Suspended_remark = value; }
            get { return m_Suspended_remark; }
        }
        /// <summary>
        /// OrderItemID is an int with no link to any line collection in this class.
        /// </summary>
        private int m_OrderItemID;
        public int OrderItemID
        {
            set { m_OrderItemID = value; }
            get { return m_OrderItemID; }
        }
        /// <summary>
        /// ExpressNum is a string, so leading zeros and letters are preserved as given.
        /// </summary>
        private string m_ExpressNum = String.Empty;
        public string ExpressNum
        {
            set { m_ExpressNum = value; }
            get { return m_ExpressNum; }
        }
    }
}

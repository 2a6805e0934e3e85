/*
 * Queues publishing tasks and drains that queue. The insert methods build one M_SendList row per
 * target site, for each listed column id or for the node of the first listed content item, each
 * starting with Success=0, SendNum=0 and the current time. SendAll first turns timed programs
 * whose end time has passed into queue rows. It then takes up to five pending or retryable rows,
 * marks each as started, dispatches it by L_Class and resets it to Success=0 when the result ends
 * in "False". Success and SendNum together decide whether a row is picked again.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.BLL;
using EvreTix.BLL.SiteServer;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;
using EvreTix.SQLDAL;
namespace EvreTix.BLL
{
    public class B_SendList
    {
        /// <summary>
        /// Data-access object created once by the factory and shared by all instances.
        /// </summary>
        private static readonly ID_SendList dal = EvreTix.DALFactory.IDal.CreateSendList();
        public B_SendList() { }

        /// <summary>
        /// 插入发布队列任务
        /// </summary>
        /// <param name="sendList"></param>
        /// <param name="SendType"></param>
        /// <param name="SendOrder"></param>
        /// <param name="SiteList"></param>
        /// <param name="PID"></param>
        /// <returns></returns>

        public int GetInsert(string sendList, int SendType, int SendOrder, string SiteList, int PID)
        {
            // Sum of the values the data layer returns for each inserted row.
            int rValue = 0;

            // One model object is reused for every insert, with each field reassigned before each
            // call.
            M_SendList msendlist = new M_SendList();
            // Cross product: ids "3,4" with sites "1,2" insert four rows, (3,1), (3,2), (4,1) and
            // (4,2). Split keeps empty entries, so an empty list still yields one element.
            string[] arrSendList = sendList.Split(',');//要发布的栏目Id
            string[] arrSiteList = SiteList.Split(',');//要发布到站点列表

            for (int i = 0; i < arrSendList.Length; i++)
            {
                for (int j = 0; j < arrSiteList.Length; j++)
                {
                    // L_Class 1 routes the row to the content publisher in SendAll.
                    msendlist.L_Class = 1;
                    msendlist.SendType = SendType;
                    msendlist.SendTime = DateTime.Now;
                    msendlist.Success = 0;
                    msendlist.LC_ID = DataConverter.CLng(arrSendList[i]);
                    msendlist.SendNum = 0;
                    msendlist.SendOrder = SendOrder;
                    msendlist.PID = PID;
                    msendlist.SID = DataConverter.CLng(arrSiteList[j]);
                    msendlist.Arites = "0";
                    rValue = rValue + dal.GetInsert(msendlist);
                }
            }
            return rValue;
        }

        /// <summary>
        /// 按内容所属栏目插入发布队列任务
        /// </summary>
        /// <param name="sendList"></param>
        /// <param name="SendType"></param>
        /// <param name="SendOrder"></param>
        /// <param name="SiteList"></param>
        /// <param name="PID"></param>
        /// <param name="L_Class"></param>
        public void GetNInsert(string sendList, int SendType, int SendOrder, string SiteList, int PID, int L_Class)
        {
            B_Content bc = new B_Content();
            M_SendList msendlist = new M_SendList();
            string[] arrSendList = sendList.Split(',');
            string[] arrSiteList = SiteList.Split(',');
            if (arrSendList.Length > 0)
            {
                // Only the first id is used. It is read as a content item, and that item's NodeID
                // becomes LC_ID, so one row per site is queued for the item's node.
                M_CommonData CMD = bc.GetCommonData(DataConverter.CLng(arrSendList[0]));

                for (int j = 0; j < arrSiteList.Length; j++)
                {
                    // L_Class comes from the caller. SendAll passes 5, which it dispatches to
                    // MustsendNandM with mode 1.
                    msendlist.L_Class = L_Class;
                    msendlist.SendType = SendType;
                    msendlist.SendTime = DateTime.Now;
                    msendlist.Success = 0;
                    msendlist.LC_ID = CMD.NodeID;
                    msendlist.SendNum = 0;
                    msendlist.SendOrder = SendOrder;
                    msendlist.PID = PID;
                    msendlist.Arites = "0";
                    msendlist.SID = DataConverter.CLng(arrSiteList[j]);
                    // The insert's return value is not collected here.
                    dal.GetInsert(msendlist);
                }
            }
        }

        /// <summary>
        /// 完整参数发布（带及来源）
        /// </summary>
        /// <param name="sendList"></param>
        /// <param name="SendType"></param>
        /// <param name="SendOrder"></param>
        /// <param name="SiteList"></param>
        /// <param name="PID"></param>
        /// <param name="L_Class"></param>
        /// <param name="Arites"></param>

        public void GetNInsertClass(string sendList, int SendType, int SendOrder, string SiteList, int PID, int L_Class, string Arites)
        {
            B_Content bc = new B_Content();
            M_SendList msendlist = new M_SendList();
            string[] arrSendList = sendList.Split(',');
            string[] arrSiteList = SiteList.Split(',');
            if (arrSendList.Length > 0)
            {
                // Same as GetNInsert, except the caller's Arites text is stored instead of "0".
                M_CommonData CMD = bc.GetCommonData(DataConverter.CLng(arrSendList[0]));
                for (int j = 0; j < arrSiteList.Length; j++)
                {
                    msendlist.L_Class = L_Class;
                    msendlist.SendType = SendType;
                    msendlist.SendTime = DateTime.Now;
                    msendlist.Success = 0;
                    msendlist.LC_ID = CMD.NodeID;
                    msendlist.SendNum = 0;
                    msendlist.SendOrder = SendOrder;
                    msendlist.PID = PID;
                    msendlist.SID = DataConverter.CLng(arrSiteList[j]);
                    msendlist.Arites = Arites;
                    dal.GetInsert(msendlist);
                }
            }
        }

        /// <summary>
        /// 插入发布队列任务
        /// </summary>
        /// <param name="sendList"></param>
        /// <param name="SendType"></param>
        /// <param name="SendOrder"></param>
        /// <param name="SiteList"></param>
        /// <param name="PID"></param>
        /// <param name="L_Class"></param>
        public void GetNNInsert(string sendList, int SendType, int SendOrder, string SiteList, int PID, int L_Class)
        {
            M_SendList msendlist = new M_SendList();

            string[] arrSendList = sendList.Split(',');
            string[] arrSiteList = SiteList.Split(',');
            if (arrSendList.Length > 0)
            {
                // Cross product of column ids and site ids, as in GetInsert, but with the caller's
                // L_Class and no count returned.
                for (int i = 0; i < arrSendList.Length; i++)
                {
                    for (int j = 0; j < arrSiteList.Length; j++)
                    {
                        msendlist.L_Class = L_Class;
                        msendlist.SendType = SendType;
                        msendlist.SendTime = DateTime.Now;
                        msendlist.Success = 0;
                        msendlist.LC_ID = DataConverter.CLng(arrSendList[i]);
                        msendlist.SendNum = 0;
                        msendlist.SendOrder = SendOrder;
                        msendlist.PID = PID;
                        msendlist.Arites = "0";
                        msendlist.SID = DataConverter.CLng(arrSiteList[j]);

                        dal.GetInsert(msendlist);
                    }
                }
            }
        }

        public void GetNNInsertClass(string sendList, int SendType, int SendOrder, string SiteList, int PID, int L_Class, string AriteS)
        {
            M_SendList msendlist = new M_SendList();

            string[] arrSendList = sendList.Split(',');
            string[] arrSiteList = SiteList.Split(',');
            if (arrSendList.Length > 0)
            {
                // Cross product as in GetNNInsert, storing the caller's Arites value on every row.
                for (int i = 0; i < arrSendList.Length; i++)
                {
                    for (int j = 0; j < arrSiteList.Length; j++)
                    {
                        msendlist.L_Class = L_Class;
                        msendlist.SendType = SendType;
                        msendlist.SendTime = DateTime.Now;
                        msendlist.Success = 0;
                        msendlist.LC_ID = DataConverter.CLng(arrSendList[i]);
                        msendlist.SendNum = 0;
                        msendlist.SendOrder = SendOrder;
                        msendlist.PID = PID;
                        msendlist.SID = DataConverter.CLng(arrSiteList[j]);
                        msendlist.Arites = AriteS; dal.GetInsert(msendlist);
                    }
                }
            }
        }
        /// <summary>
        /// 修改发布队列任务
        /// </summary>
        /// <param name="sendList"></param>
        /// <returns></returns>
        public Boolean GetUpdate(M_SendList sendList)
        {
            return dal.GetUpdate(sendList);
        }
        /// <summary>
        /// 插入发布队列任务
        /// </summary>
        /// <param name="sendList"></param>
        /// <returns></returns>
        public Boolean InsertUpdate(M_SendList sendList)
        {
            return dal.InsertUpdate(sendList);
        }
        /// <summary>
        /// 删除发布队列任务
        /// </summary>
        /// <param name="SendListID"></param>
        /// <returns></returns>
        public Boolean GetDelete(int SendListID)
        {
            return dal.GetDelete(SendListID);
        }

        /// <summary>
        /// 按条件删除相应发布队列
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public Boolean Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 得到一个发布队列任务
        /// </summary>
        /// <param name="SendListID"></param>
        /// <returns></returns>
        public M_SendList GetSelect(int SendListID)
        {
            return dal.GetSelect(SendListID);
        }
        /// <summary>
        /// 取得表中指定列
        /// </summary>
        /// <param name="strSelect"></param>
        /// <param name="Orderby"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        /// <summary>
        /// 取得全部发布队列任务
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }


        /// <summary>
        /// 系统发布任务计划
        /// </summary>
        public void SendAll()
        {
            #region 定时发布队列添加
            B_Program bp = new B_Program();
            // Timed programs: isGO=2 rows whose endTime is at least 10 seconds before now. The
            // current time is written into the query text through DateTime's default string form.
            DataTable dttime = bp.Select_Where(" isGO=2 and DATEDIFF(Second,endTime,'" + System.DateTime.Now + "')>=10 ", " * ", "");

            if (dttime.Rows.Count > 0)
            {
                for (int mtime = 0; mtime < dttime.Rows.Count; mtime++)
                {
                    M_Program mp = bp.GetSelect(DataConverter.CLng(dttime.Rows[mtime]["F_ID"].ToString()));
                    // isGO is set to 5 and saved before queuing, so the same program no longer
                    // matches isGO=2 on the next run.
                    mp.isGO = 5;
                    bp.GetUpdate(mp);
                    // Type 1 queues the node of the first listed article with L_Class 5, and type
                    // 2 queues every listed column id with L_Class 2. Both use SendType 1, the
                    // program's orderid as priority and its F_ID as PID. Other types are only
                    // marked.
                    switch (mp.Type)
                    {
                        case 1:
                            GetNInsert(dttime.Rows[mtime]["ArticleS"].ToString(), 1, DataConverter.CLng(dttime.Rows[mtime]["orderid"].ToString()), dttime.Rows[mtime]["SID"].ToString(), DataConverter.CLng(dttime.Rows[mtime]["F_ID"].ToString()), 5);
                            break;
                        case 2:
                            GetNNInsert(dttime.Rows[mtime]["ArticleS"].ToString(), 1, DataConverter.CLng(dttime.Rows[mtime]["orderid"].ToString()), dttime.Rows[mtime]["SID"].ToString(), DataConverter.CLng(dttime.Rows[mtime]["F_ID"].ToString()), 2);
                            break;
                        default:
                            break;
                    }
                }
            }
            dttime = null;
            #endregion


            // Picks at most five rows: new or reset ones (Success=0), or started ones (Success=1)
            // with fewer than 20 attempts whose last send is at least 30 seconds old. Higher
            // SendOrder comes first, then the oldest SendTime.
            DataTable dt = dal.Select_Where(" Success=0 or (Success=1 and SendNum<20 and DATEDIFF(Second,SendTime,'" + System.DateTime.Now + "')>=30)",
                " top 5 * ", " SendOrder desc,SendTime asc");

            if (dt.Rows.Count > 0)
            {
                string strUrl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strUrl = "";

                    // Reloads the row by L_ID to work on a complete model.
                    M_SendList sendlist = dal.GetSelect(DataConverter.CLng(dt.Rows[i]["L_ID"].ToString()));
                    SiteNode node = new SiteNode();

                    // The row is marked started and the attempt counted before dispatch. A row
                    // left at Success=1 matches the retry clause again after 30 seconds while
                    // SendNum stays below 20.
                    sendlist.SendTime = DateTime.Now;
                    sendlist.SendNum = sendlist.SendNum + 1;
                    sendlist.Success = 1;
                    dal.GetUpdate(sendlist);

                    // Dispatch by L_Class: 1 publishes content, 2 and 5 go to MustsendNandM with
                    // modes 2 and 1, and 6 and 7 both go to ChildPleaseSend with 1 and 14. Any
                    // other class leaves strUrl empty, so no reset follows.
                    switch (dt.Rows[i]["L_Class"].ToString())
                    {
                        case "1":
                            SiteContent scon = new SiteContent();
                            strUrl = scon.proContent(sendlist.L_ID, sendlist.PID, sendlist.SendType);
                            break;
                        case "2":
                            strUrl = node.MustsendNandM(sendlist, 2);
                            break;
                        case "5":
                            strUrl = node.MustsendNandM(sendlist, 1);
                            break;
                        case "6":
                            strUrl = node.ChildPleaseSend(sendlist, 1, 14);
                            break;
                        case "7":
                            strUrl = node.ChildPleaseSend(sendlist, 1, 14);
                            break;
                    }
                    // A result ending in "False" resets the row to Success=0 with a fresh time.
                    // That puts it in the query's first clause, where SendNum is not checked.
                    // Otherwise this method makes no further change to the row.
                    if (strUrl.EndsWith("False"))
                    {
                        sendlist.SendTime = DateTime.Now;
                        sendlist.Success = 0;
                        dal.GetUpdate(sendlist);
                    }
                }
            }
            dt = null;
        }
    }
}

/*
 * Business layer for WAP nodes, which form a tree through each node's PNodeid and Child count.
 * Besides forwarding calls to a shared data-access object, it builds a flattened tree table with
 * GetNodeList and the recursive AddDataRow. It fills ASP.NET TreeNode collections with
 * InitTreeNode, deletes a node with all its descendants via DelNode, and filters a table by its
 * Postion column with DTable. The recursive methods descend only into rows whose Child value is
 * above 0.
 */
using System;
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using System.Web.UI.WebControls;
using System.Web;
using EvreTix.Components;

namespace EvreTix.BLL
{
    /// <summary>
    /// WaoNode 的摘要说明
    /// </summary>
    public class B_WapNode
    {
        private static readonly ID_WapNode dal = DALFactory.IDal.CreateWapNode();
        
        public B_WapNode()
        {
           
        }

        /// <summary>
        /// Builds a five-column table whose first row is a root entry with N_ID 0 named after the
        /// site. It then appends the nodes under ParentID depth-first.
        /// </summary>
        public DataTable GetNodeList(int ParentID)
        {
            DataTable dt = new DataTable("NodeTree");
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "N_ID";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "NodeName";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Depth";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "PNodeid";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "OrderID";
            dt.Columns.Add(dc);
            // The root row is added even when ParentID has no children, so the result always holds
            // at least one row.
            DataRow newrow = dt.NewRow();
            newrow["N_ID"] = 0;
            newrow["NodeName"] = SiteConfig.SiteInfo.SiteName;
            newrow["Depth"] = 0;
            newrow["PNodeid"] = 0;
            newrow["OrderID"] = 0;
            dt.Rows.Add(newrow);
            //输出当前节点的所有子节点在树中
            AddDataRow(dt, ParentID);
            return dt;
        }
        /// <summary>
        /// Rows are appended in the order the data layer returns them, and each node with Child
        /// above 0 is expanded before its next sibling. For example, children A (Child 1) and B,
        /// with C under A, give the rows A, C, B.
        /// </summary>
        public void AddDataRow(DataTable dt, int ParentID)
        {
            DataSet ds = dal.GetNodeList(ParentID);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DataRow newrow = dt.NewRow();
                newrow["N_ID"] = DataConverter.CLng(dr["N_ID"]);
                newrow["NodeName"] = dr["NodeName"].ToString();
                newrow["Depth"] = DataConverter.CLng(dr["Depth"]);
                newrow["PNodeid"] = DataConverter.CLng(dr["PNodeid"]);
                newrow["OrderID"] = DataConverter.CLng(dr["OrderID"]);
                dt.Rows.Add(newrow);
                // A row whose Child reads 0 is not queried further, so any nodes beneath it stay
                // out of the table.
                if (DataConverter.CLng(dr["Child"]) > 0)
                {
                    AddDataRow(dt, DataConverter.CLng(dr["N_ID"]));
                }
            }
        }
        /// <summary>
        /// Returns only the first table of the data set, with no root row and no recursion into
        /// deeper levels.
        /// </summary>
        public DataTable GetNodeChildList(int ParentID)
        {
            DataSet ds = dal.GetNodeList(ParentID);
            DataTable dt = ds.Tables[0];
            return dt;
        }
        public int GetNodeListCount(int ParentID)
        {
            return dal.GetNodeListCount(ParentID);
        }
        //---------------修改节点子节点数------------------
        public int SetChild(int N_id, int type)
        {
            // DelNode calls this with type 2 on a deleted node's parent; what each type value does
            // is decided in the data layer.
            return dal.SetChild(N_id, type);
        }

        #region 基础方法

        public int GetInsert(M_WapNode wapNode)
        {
            return dal.GetInsert(wapNode);
        }
        public bool GetUpdate(M_WapNode wapNode)
        {
            return dal.GetUpdate(wapNode);
        }
        public bool InsertUpdate(M_WapNode wapNode)
        {
            return dal.InsertUpdate(wapNode);
        }
        public bool GetDelete(int WapNodeID)
        {
            return dal.GetDelete(WapNodeID);
        }
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        public M_WapNode GetSelect(int WapNodeID)
        {
            return dal.GetSelect(WapNodeID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion

        //删除节点

        public void DelNode(int NodeID)
        {
            // The node is loaded first so its parent ID is still known after it has been deleted.
            M_WapNode wapNode = dal.GetSelect(NodeID);
            int Pnodeid = wapNode.PNodeid;
            // Children are deleted recursively before the node itself, so each subtree is removed
            // bottom-up.
            if (wapNode.Child > 0)
            {
                DataSet ChildDs = dal.GetNodeList(wapNode.N_ID);
                foreach (DataRow dr in ChildDs.Tables[0].Rows)
                {
                    DelNode(DataConverter.CLng(dr["N_ID"]));
                }
            }
            dal.GetDelete(NodeID);
            // Runs once per deleted node, including each recursively deleted child, whose parent
            // is also being deleted.
            dal.SetChild(Pnodeid, 2);
        }
        //初始化树
        public void InitTreeNode(TreeNodeCollection Nds, int ParentID, int t)
        {
            // t picks the management page: 0 for orders, 1 for articles, 2 for the recycle bin,
            // and any other value for content management. The node ID is appended to the chosen
            // URL.
            string Url = "";
            switch (t)
            {
                case 0:
                    Url = "~/" + GetManagePath() + "/wap/manageOrder.aspx?NodeID=";//Orders节点目录
                    break;
                case 1:
                    Url = "~/" + GetManagePath() + "/wap/WapArticleManage.aspx?NodeID=";//文章节点目录
                    break;
                case 2:
                    Url = "~/" + GetManagePath() + "/Content/ContentRecycle.aspx?NodeID=";//回收站目录
                    break;
                default:
                    Url = "~/" + GetManagePath() + "/Content/ContentManage.aspx?NodeID=";//内容节点目录
                    break;
            }
            TreeNode Nd;
            // Uses GetNodeListContain instead of GetNodeList. It recurses into each row with Child
            // above 0 so that the tree mirrors the stored hierarchy.
            DataSet ds = dal.GetNodeListContain(ParentID);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Nd = new TreeNode();
                Nd.Value = dr["N_id"].ToString();
                Nd.Text = dr["NodeName"].ToString();
                Nd.NavigateUrl = Url + Nd.Value;
                // Each link opens in the frame named main_right.
                Nd.Target = "main_right";
                Nd.ToolTip = dr["NodeName"].ToString();
                Nds.Add(Nd);
                if (DataConverter.CLng(dr["Child"]) > 0)
                {
                    InitTreeNode(Nd.ChildNodes, DataConverter.CLng(Nd.Value), t);
                }
            }
        }

        /// <summary>
        /// 获取管理目录
        /// </summary>
        public string GetManagePath()
        {
            // Returns the configured manage directory in lower case; InitTreeNode uses it as the
            // first path segment of every URL.
            return SiteConfig.SiteOption.ManageDir.ToLower();
        }
        public int GetMinNode()
        {
            return dal.GetMinNode();
        }

        /// <summary>
        /// Copies dt's column layout into a new table and keeps only rows whose Postion equals
        /// type. For example, type 2 keeps rows with Postion 2. Each listed column must exist in
        /// dt, or the row indexer throws.
        /// </summary>
        public DataTable DTable(DataTable dt, int type)
        {
            DataTable MyDataTable = new DataTable();
            MyDataTable.Clear();
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                DataColumn da = new DataColumn();
                da.DataType = dt.Columns[j].DataType;
                da.ColumnName = dt.Columns[j].ColumnName;
                MyDataTable.Columns.Add(da);
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (DataConverter.CLng(dt.Rows[i]["Postion"]) == type)
                {
                    // Only the twelve named columns are copied; any other column of dt exists in
                    // the new table but stays empty.
                    DataRow row = MyDataTable.NewRow();
                    row["O_ID"] = DataConverter.CLng(dt.Rows[i]["O_ID"]);
                    row["MainNode"] = DataConverter.CLng(dt.Rows[i]["MainNode"]);
                    row["Nodeid"] = DataConverter.CLng(dt.Rows[i]["Nodeid"]);
                    row["Postion"] = DataConverter.CLng(dt.Rows[i]["Postion"]);
                    row["NBR"] = DataConverter.CLng(dt.Rows[i]["NBR"]);
                    row["OrderID"] = DataConverter.CLng(dt.Rows[i]["OrderID"]);
                    row["pic"] = dt.Rows[i]["pic"].ToString();
                    row["UbbType"] = DataConverter.CLng(dt.Rows[i]["UbbType"]);
                    row["firstStr"] = dt.Rows[i]["firstStr"].ToString();
                    row["UbbContent"] = dt.Rows[i]["UbbContent"].ToString();
                    row["OMore"] = dt.Rows[i]["OMore"].ToString();
                    row["OMore2"] = DataConverter.CLng(dt.Rows[i]["OMore2"]);
                    MyDataTable.Rows.Add(row);
                }
            }
            return MyDataTable;
        }
    }
}

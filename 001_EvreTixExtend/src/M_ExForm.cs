/*
 * Helpers for listing and displaying submitted form records together with their audit rows.
 * SelPage builds a WHERE clause from filter values against the ZL_Ex_PubView view and runs a paged
 * query. Text searches go in as SQL parameters, while numeric values are inlined. SelModelById
 * loads one record from the table named in the pub config into M_ExForm, whose properties read
 * columns from that raw row. GetAuditDT fetches the audit rows for a whole page of records in one
 * query. GetAuditInfo then picks each record's row from that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.BLL;
using EvreTix.BLL.Helper;
using EvreTix.Model;
using EvreTix.SQLDAL;
using EvreTix.SQLDAL.SQL;

namespace EvreTix.Extend
{
    public class ExForm
    {
        public const string TbView = "ZL_Ex_PubView";
        public static Microsoft.AspNetCore.Html.IHtmlContent ShowStatus(object s)
        {
            // Any value Convert.ToInt32 accepts works here. Unknown codes are shown in red as the
            // number itself, so status 5 renders a red "5".
            int ss = Convert.ToInt32(s);
            string res = "";
            switch (ss)
            {
                case 0: res = "<span style='color:green;'>年检材料审核中</span>"; break;
                case -3: res = "<span style='color:gray;'>草稿</span>"; break;
                case -1: res = "<span style='color:red;'>未通过符合性审查</span>"; break;
                case 1: res = "<span style='color:green;'>已通过符合性审查</span>"; break;
                case 99: res = "<span style='color:blue;'>已完成年检</span>"; break;
                default: res = "<span style='color:red;'>" + ss + "</span>"; break;
            }
            // Returned as HTML content so the span markup is written out rather than encoded.
            return new Microsoft.AspNetCore.Html.HtmlContentBuilder().AppendHtml(res);
        }
        public static M_ExForm SelModelById(int pubId, int infoId)
        {
            var mform = new M_ExForm();
            mform.PubID = pubId;
            mform.InfoID = infoId;
            mform.pubInfo = new B_Pub().SelReturnModel(pubId);
            // The table name comes from the pub config, so pubInfo must be found or this line
            // fails. When no row matches, dr stays null and the column properties of M_ExForm
            // cannot be read.
            var dt = DBCenter.SelTop(1, "ID", "*", mform.pubInfo.PubTableName, "ID=" + infoId, "ID DESC", null);
            if (dt.Rows.Count > 0)
            {
                mform.dr = dt.Rows[0];
            }
            return mform;
        }
        public static PageSetting SelPage(int cpage, int psize, F_ExForm filter)
        {
            // The always-true start lets every condition below begin with AND.
            var where = "1=1 ";
            var pms = new List<SqlParameter>();
            var orderby = filter.order;

            if (filter.PubupId > 0)
            {
                where += " AND PubupID=" + filter.PubupId;
            }
            // The id list is validated before being inlined into the IN clause.
            if (!string.IsNullOrEmpty(filter.uids))
            {
                SafeSC.CheckIDSEx(filter.uids);
                where += " AND PubUserID IN (" + filter.uids + ")";
            }
            // The value -100 means no ParentID filter, so a pid of 0 still filters on ParentID=0.
            if (filter.pid != -100)
            {
                where += " AND ParentID=" + filter.pid;
            }
            if (!string.IsNullOrEmpty(filter.uname))
            {
                pms.Add(new SqlParameter("uname", "%" + filter.uname + "%"));
                where += " AND PubUserName LIKE @uname";
            }
            if (!string.IsNullOrEmpty(filter.uids))
            {
                SafeSC.CheckDataEx(filter.uids);
                where += " AND PubUserID IN (" + filter.uids + ")";
            }
            if (!string.IsNullOrEmpty(filter.skey))
            {
                pms.Add(new SqlParameter("skey", "%" + filter.skey + "%"));
                where += " AND PubTitle LIKE @skey";
            }
            // A status of -100 applies no filter. A status of -99 shows every record except drafts
            // (-3). Any other value must match exactly, so 1 adds "AND PubStart=1".
            if (filter.status != -100)
            {
                if (filter.status == -99)
                {
                    where += " AND PubStart !=-3";
                }
                else
                {
                    where += " AND PubStart=" + filter.status;
                }
            }
            // Empty result strings leave the filter off, and non-empty ones must match exactly.
            if (!string.IsNullOrEmpty(filter.f_result))
            {
                pms.Add(new SqlParameter("f_result", filter.f_result));
                where += " AND F_Result=@f_result";
            }
            if (!string.IsNullOrEmpty(filter.s_result))
            {
                pms.Add(new SqlParameter("s_result", filter.s_result));
                where += " AND S_Result=@s_result";
            }
            // The built setting is passed to DBCenter.SelPage, and that same object is returned to
            // the caller.
            var setting = PageSetting.Single(cpage, psize, TbView, "ID", where, orderby, pms, "*");
            DBCenter.SelPage(setting);
            return setting;
        }
        public static DataTable GetAuditDT(DataTable dt)
        {
            var ids = StrHelper.GetIDSFromDT(dt, "ID");
            // An empty id list returns a DataTable with no columns.
            if (string.IsNullOrEmpty(ids)) { return new DataTable(); }
            SafeSC.CheckIDSEx(ids);
            // The form id is taken from the first row only, so all rows in dt are treated as
            // belonging to that form.
            var pubId = DataConvert.CLng(dt.Rows[0]["PubupID"]);
            return DBCenter.Sel(new B_Ex_PubAudit().TbName, "InfoID IN (" + ids + ") AND PubID=" + pubId, "", null);
        }
        public static DataRow GetAuditInfo(DataTable auditDT, DataRow dr)
        {
            var id = DataConvert.CLng(dr["ID"]);
            // Matches on InfoID inside the already loaded table, and the first match wins if
            // several exist.
            var auditrs = auditDT.Select("InfoID=" + id);
            if (auditrs.Length > 0)
            {
                return auditrs[0];
            }
            // The fallback row is never added to the table and holds DBNull values. If auditDT
            // came from the empty branch of GetAuditDT, the row has no columns at all.
            return auditDT.NewRow();
        }
        /// <summary>
        /// 根据组别获取表名
        /// </summary>
        /// <returns></returns>
        public static string H_GetTbNameByGroupId(int gid)
        {
            return "";
        }
        /// <summary>
        /// 根据组名获取HTML取名
        /// </summary>
        /// <returns></returns>
        public static string H_GetNameByPubId(int pubId)
        {
            // Pub ids 9, 10 and 11 map to fixed organisation-type labels, and any other id yields
            // an empty string.
            var res = "";
            if (pubId == 9) { res = "基金会"; }
            if (pubId == 10) { res = "社会团体"; }
            if (pubId == 11) { res = "非公企业"; }
            return res;
        }

        public static string H_GetTbNameByPubId(int pubId)
        {
            return "";
        }
    }
    /// <summary>
    /// A thin wrapper over one raw record row, whose properties convert columns through
    /// DataConvert.
    /// </summary>
    public class M_ExForm
    {
        public DataRow dr;
        public M_Pub pubInfo;
        public int PubID, InfoID;
        public string UserName
        {
            get { return DataConvert.CStr(dr["PubUserName"]); }
        }
        public string UserID
        {
            get { return DataConvert.CStr(dr["PubUserID"]); }
        }
        public int PubStart
        {
            get { return DataConvert.CLng(dr["PubStart"]); }
        }
    }
    /// <summary>
    /// Adds a form-id filter (0 or less means off) and two result filters (empty means off) to the
    /// inherited filter.
    /// </summary>
    public class F_ExForm : F_PubInfo
    {
        public int PubupId;
        public string f_result = "";
        public string s_result = "";
    }
}

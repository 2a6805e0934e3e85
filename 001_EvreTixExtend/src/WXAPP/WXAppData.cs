/*
 * Supplies the mini program with product and article lists and with absolute image addresses. The
 * query methods build a WHERE clause from a Com_Filter and run a paged two-table join through
 * DBCenter.SelPage. They then rewrite the image and content columns in the returned rows, so
 * relative upload paths become addresses under siteUrl. siteUrl is a static field read once when
 * the class is initialized, so a later change to the site setting is not picked up.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.BLL.Content;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.SQLDAL;
using EvreTix.SQLDAL.SQL;

namespace EvreTix.Extend.WXAPP
{
    public class WXAppData
    {
        public static string siteUrl = SiteConfig.SiteInfo.SiteUrl;
        /// <summary>
        /// 替换内容中的图片地址
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string H_ImageUrlInContent(string content)
        {
            // Only quoted paths starting with /UploadFiles/ are prefixed: src="/UploadFiles/a.png"
            // becomes src="" followed by siteUrl and /UploadFiles/a.png. Unquoted or other paths
            // stay as they are, and null content throws.
            return content.Replace("\"/UploadFiles/", "\"" + siteUrl + "/UploadFiles/");
        }
        public static bool H_IsEmpty(string text)
        {
            // The text "undefined" also counts as empty.
            return string.IsNullOrEmpty(text) || text.Equals("undefined");
        }
        /// <summary>
        /// 将其进行站点前缀
        /// </summary>
        /// <returns></returns>
        public static string H_ImageUrl(string url)
        {
            // An empty url falls back to a placeholder image under the site.
            if (string.IsNullOrEmpty(url)) { return siteUrl + "/UploadFiles/nopic.svg"; }
            if (url.IndexOf("://") > 0)
            {
                url = url.Replace("://", "");
                int apos = url.IndexOf("/");
                url = url.Substring(apos, url.Length - apos);
            }

            url = function.GetImgUrl(url);//处理自动生成缩略图

            return siteUrl + url;
        }
        public static string H_GetNodeIDS(int nid)
        {
            B_Node bll = new B_Node();
            string nids = "";
            // Collects the node IDs from SelByPid and appends nid itself. Rows 5 and 6 for node 2
            // give "5,6,2", ready for an IN list.
            foreach (DataRow dr in bll.SelByPid(nid, true).Rows)
            {
                nids += dr["NodeID"]?.ToString() + ",";
            }
            nids += nid.ToString();
            return nids;
        }
        public static DataTable Product_Sel(int cpage, int psize, Com_Filter filter, string tbName = "ZL_P_Shop")
        {
            System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> pms = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
            string flds = "A.id,A.proname,A.proinfo,A.LinPrice AS price,A.Thumbnails as [image],A.UserShopID AS storeId";
            flds += ",(SELECT Title FROM ZL_CommonModel WHERE GeneralID=A.UserShopId) AS storeName";
            flds += ",B.*";
            string where = "(Thumbnails IS NOT NULL AND Thumbnails !='')";
            // nids goes through CheckIDSEx before it is placed in the clause. pid is expanded to
            // the node plus the IDs from H_GetNodeIDS.
            if (!string.IsNullOrEmpty(filter.nids))
            {
                SafeSC.CheckIDSEx(filter.nids);
                where += " AND A.NodeID IN (" + filter.nids + ")";
            }
            if (filter.pid > 0)
            {
                where += " AND A.NodeID IN (" + H_GetNodeIDS(filter.pid) + ")";
            }
            if (!string.IsNullOrEmpty(filter.skey))
            {
                where += " AND A.ProName LIKE @skey";
                // The search key is passed as a parameter wrapped in %, so it matches anywhere in
                // the product name.
                pms.Add(new System.Data.SqlClient.SqlParameter("skey", "%" + filter.skey + "%"));
            }
            // Pages a join of ZL_Commodities (alias A) with tbName (alias B) on A.ItemID=B.ID,
            // newest ID first, and keeps only rows that have a thumbnail.
            DataTable dt = DBCenter.SelPage(PageSetting.Double(cpage, psize, "ZL_Commodities", tbName, "A.ID", "A.ItemID=B.ID", where, "A.ID DESC", pms, flds));
            //数据维护
            if (dt.Columns.Contains("image"))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Thumbnail paths are made absolute so the client can load them directly.
                    dt.Rows[i]["image"] = H_ImageUrl(DataConvert.CStr(dt.Rows[i]["image"]));
                }
            }
            return dt;
        }
        public static DataTable Content_Get(Com_Filter filter, string tbName = "ZL_C_Article")
        {
            string fields = "A.title,A.generalId,A.createTime,A.inputer,A.nodeId,A.modelId,A.topImg,A.tagKey,A.hits,B.*";
            // "1=1" lets every later condition start with AND.
            string where = "1=1 ";
            System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> pms = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
            if (!string.IsNullOrEmpty(filter.skey_match))
            {
                where += " AND Title=@title";
                // Exact title match on the trimmed input, unlike the LIKE search in Product_Sel.
                pms.Add(new System.Data.SqlClient.SqlParameter("title", filter.skey_match.Trim()));
            }
            if (!string.IsNullOrEmpty(filter.gids))
            {
                SafeSC.CheckIDSEx(filter.gids);
                where += " AND A.GeneralID IN (" + filter.gids + ")";
            }
            // Only a model ID that converts to a value above 0 adds a condition.
            if (DataConvert.CLng(filter.modelIds) > 0)
            {
                where += " AND A.ModelID=" + DataConvert.CLng(filter.modelIds);
            }
            if (filter.storeId > 0)
            {
                where += " AND A.FirstNodeID=" + filter.storeId;
            }
            // filter.mode must not be null here, since Equals is called on it.
            if (filter.mode.Equals("haspic"))
            {
                where += " AND A.TopImg!=''";
            }
            DataTable dt = DBCenter.SelPage(PageSetting.Double(filter.cpage, filter.psize, "ZL_CommonModel", tbName, "A.GeneralID", "A.ItemID=B.ID", where, "", pms, fields));
            //数据维护
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // pic and content are rewritten only when the B table supplies those columns, and
                // each row is changed in place.
                if (dt.Columns.Contains("pic")) { dr["pic"] = H_ImageUrl(DataConvert.CStr(dr["pic"])); }
                if (dt.Columns.Contains("content")) { dr["content"] = H_ImageUrlInContent(DataConvert.CStr(dr["content"])); }
            }
            return dt;
        }
        public static DataTable Content_Get(int id)
        {
            // Looks up which table holds this item, then reuses the filter query limited to that
            // single GeneralID.
            if (id < 1) { return new DataTable(); }
            string tbName = DataConvert.CStr(DBCenter.ExecuteScala("ZL_CommonModel", "TableName", "GeneralID=" + id));
            return Content_Get(new Com_Filter() { gids = id.ToString() }, tbName);
        }

    }
}

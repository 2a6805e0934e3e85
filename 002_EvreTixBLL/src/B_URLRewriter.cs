/*
 * Maintains URL rewrite rules in storage, handing plain create, read, update and delete calls to a
 * data-access object made once by the factory. On top of these, inserturl and Updateurl build four
 * rules per member, keyed Default-, Pagelist-, Pagelink- and PageContent- plus the user name. Each
 * rule is first looked up by key name through Select_Where. inserturl only adds rules whose key is
 * absent, while Updateurl overwrites the first matching row by its Urid or adds the rule when it
 * is absent. Nothing is written unless the site's freedomain option is non-empty, and every lookup
 * filter wraps the user name in EscapeSql.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;


namespace EvreTix.BLL
{
    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public class B_URLRewriter
    {
        /// <summary>
        /// Shared by all instances and created once when the type is first used; every method in
        /// this class ends in a call on it.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_URLRewriter dal = EvreTix.DALFactory.IDal.CreateURLRewriter();
        public B_URLRewriter()
		{		}

        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public bool GetInsert(M_URLRewriter uRLRewriter)
        {
            // Takes the model as built by the caller; inserturl and Updateurl use this only for
            // keys that have no stored row yet.
            return dal.GetInsert(uRLRewriter);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_URLRewriter uRLRewriter)
        {
            // Updateurl copies the Urid of the stored row onto the model before calling this, so
            // the model carries that row's id.
            return dal.GetUpdate(uRLRewriter);
        }
        /// <summary>
        /// 根据UID查询字段
        /// </summary>
        /// <param name="uRLRewriterID"></param>
        /// <returns></returns>
        public M_URLRewriter GetSelectUid(int URLRewriterID)
        {
            return dal.GetSelectUid(URLRewriterID);
        }
        /// <summary>
        /// 修改一条数据,如果没有就插入,有ID就修改,小于1则新增
        /// </summary>
        public bool InsertUpdate(M_URLRewriter uRLRewriter)
        {
            return dal.InsertUpdate(uRLRewriter);
        }
        /// <summary>
        /// 修改一条数据,如果没有就插入,有ID就修改,一个路径只能一个
        /// </summary>
        public bool InsertUpdate2(M_URLRewriter uRLRewriter)
        {

            return dal.InsertUpdate2(uRLRewriter);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>

        public bool GetDelete(int URLRewriterID)
        {
            return dal.GetDelete(URLRewriterID);
        }
        /// <summary>
        /// 同时删除Where字句的内容
        /// </summary>
        /// <param name="URLRewriterID"></param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            // strSQL is passed on as filter text, so any user-supplied value inside it must be
            // escaped first, as EscapeSql does for the key-name filters below.
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_URLRewriter GetSelect(int URLRewriterID)
        {
            return dal.GetSelect(URLRewriterID);
        }
        /// <summary>
        /// 查询字段
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // strSQL is the filter, strSelect the column list and Orderby the sort; inserturl and
            // Updateurl call this with a keyname filter, all columns and an empty sort.
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        /// <summary>
        /// 无条件查询所有字段
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 根据Where字句删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        public void Deletekey(string key)
        {
            dal.Deletekey(key);
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that a user name can sit inside a quoted SQL literal.
            // For example, ab'c becomes ab''c, and the database reads it back as ab'c, which is
            // why KeyName itself is stored unescaped. A null value gives the empty string, so the
            // filter becomes keyname='Default-'.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 生成会员域名地址
        /// </summary>
        /// <param name="userinfo">会员Userinfo</param>
        /// <param name="pageid">域名分页id</param>
        /// <param name="domain">域名标识</param>
        public bool inserturl(M_UserInfo userinfo, string pageid, string domain)
        {
            //生成 Default-用户名
            DataTable dr = Select_Where("keyname='Default-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlR;
            if (dr.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlR = new M_URLRewriter();
                urlR.NodeID = 0;
                urlR.KeyName = "Default-" + userinfo.UserName;
                urlR.Sendto = "~/page/default.aspx?pageid=" + pageid;
                urlR.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.");
                urlR.Addtime = System.DateTime.Now;
                urlR.UrlGo = 1;
                // Only the Default- rule records the member's UserID; the other three rules leave
                // it unset.
                urlR.UserID = userinfo.UserID;
                GetInsert(urlR);
            }

            //生成 Pagelist-用户名
            DataTable drPagelist = Select_Where("keyname='Pagelist-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPagelist;
            if (drPagelist.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPagelist = new M_URLRewriter();
                urlRPagelist.NodeID = 0;
                urlRPagelist.KeyName = "Pagelist-" + userinfo.UserName;
                urlRPagelist.Sendto = "~/page/Pagelist.aspx?pageid=" + pageid + "&nodeid=$1";
                urlRPagelist.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.") + "/Pagelist\\.aspx\\?NodeID=(\\d+)";
                urlRPagelist.Addtime = System.DateTime.Now;
                urlRPagelist.UrlGo = 1;
                GetInsert(urlRPagelist);
            }
            //生成Pagelink
            DataTable drPagelink = Select_Where("keyname='Pagelink-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPagelink;
            // Count < 1 is the same test as the == 0 used for the other three rules. The Pagelink
            // and PageContent patterns start with ~/ and carry no member domain, so they are the
            // same for every member and only their key names differ.
            if (drPagelink.Rows.Count < 1 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPagelink = new M_URLRewriter();
                urlRPagelink.NodeID = 0;
                urlRPagelink.KeyName = "Pagelink-" + userinfo.UserName;
                urlRPagelink.Sendto = "~/page/Pagelink.aspx?itemid=$1";
                urlRPagelink.LookFor = "~/Pagelink\\.aspx\\?itemid=(\\d+)";
                urlRPagelink.Addtime = System.DateTime.Now;
                urlRPagelink.UrlGo = 1;
                GetInsert(urlRPagelink);
            }
            //生成PageContent
            DataTable drPageContent = Select_Where("keyname='PageContent-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPageContent;
            if (drPageContent.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPageContent = new M_URLRewriter();
                urlRPageContent.NodeID = 0;
                urlRPageContent.KeyName = "PageContent-" + userinfo.UserName;
                urlRPageContent.Sendto = "~/page/PageContent.aspx?itemid=$1";
                urlRPageContent.LookFor = "~/PageContent\\.aspx\\?itemid=(\\d+)";
                urlRPageContent.Addtime = System.DateTime.Now;
                urlRPageContent.UrlGo = 1;
                GetInsert(urlRPageContent);
            }
            // Returns false in every case, including when rules were added, so the result does not
            // report what was written.
            return false;
        }

        /// <summary>
        /// Runs the same four checks and inserts as the M_UserInfo overload, keyed by the given
        /// user name, except that no rule written here has UserID set.
        /// </summary>
        public bool inserturl(string username,string pageid,string domain)
        {
            //生成 Default-用户名
            DataTable dr = Select_Where("keyname='Default-" + EscapeSql(username) + "'", "*", "");
            M_URLRewriter urlR;
            if (dr.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlR = new M_URLRewriter();
                urlR.NodeID = 0;
                urlR.KeyName = "Default-" + username;
                urlR.Sendto = "~/page/default.aspx?pageid=" + pageid;
                urlR.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.");
                urlR.Addtime = System.DateTime.Now;
                urlR.UrlGo = 1;
                GetInsert(urlR);
            }

            //生成 Pagelist-用户名
            DataTable drPagelist = Select_Where("keyname='Pagelist-" + EscapeSql(username) + "'", "*", "");
            M_URLRewriter urlRPagelist;
            if (drPagelist.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPagelist = new M_URLRewriter();
                urlRPagelist.NodeID = 0;
                urlRPagelist.KeyName = "Pagelist-" + username;
                urlRPagelist.Sendto = "~/page/Pagelist.aspx?pageid=" + pageid + "&nodeid=$1";
                urlRPagelist.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.") + "/Pagelist\\.aspx\\?NodeID=(\\d+)";
                urlRPagelist.Addtime = System.DateTime.Now;
                urlRPagelist.UrlGo = 1;
                GetInsert(urlRPagelist);
            }
            //生成Pagelink
            DataTable drPagelink = Select_Where("keyname='Pagelink-" + EscapeSql(username) + "'", "*", "");
            M_URLRewriter urlRPagelink;
            if (drPagelink.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPagelink = new M_URLRewriter();
                urlRPagelink.NodeID = 0;
                urlRPagelink.KeyName = "Pagelink-" + username;
                urlRPagelink.Sendto = "~/page/Pagelink.aspx?itemid=$1";
                urlRPagelink.LookFor = "~/Pagelink\\.aspx\\?itemid=(\\d+)";
                urlRPagelink.Addtime = System.DateTime.Now;
                urlRPagelink.UrlGo = 1;
                GetInsert(urlRPagelink);
            }
            //生成PageContent
            DataTable drPageContent = Select_Where("keyname='PageContent-" + EscapeSql(username) + "'", "*", "");
            M_URLRewriter urlRPageContent;
            if (drPageContent.Rows.Count == 0 && SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
            {
                urlRPageContent = new M_URLRewriter();
                urlRPageContent.NodeID = 0;
                urlRPageContent.KeyName = "PageContent-" + username;
                urlRPageContent.Sendto = "~/page/PageContent.aspx?itemid=$1";
                urlRPageContent.LookFor = "~/PageContent\\.aspx\\?itemid=(\\d+)";
                urlRPageContent.Addtime = System.DateTime.Now;
                urlRPageContent.UrlGo = 1;
                GetInsert(urlRPageContent);
            }
            // Likewise returns false whatever was inserted.
            return false;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="pageid"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public bool Updateurl(M_UserInfo userinfo, string pageid, string domain)
        {
            //生成 Default-用户名
            DataTable dr = Select_Where("keyname='Default-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlR;
            M_URLRewriter urlR2;
            // An existing Default- row is rewritten in place. Its Urid is read from the first
            // matching row so GetUpdate targets that record, and every other field, Addtime
            // included, is replaced with fresh values. If several rows share the key, only the
            // first is updated.
            if (dr.Rows.Count > 0)
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlR = new M_URLRewriter();
                    urlR.Urid = DataConverter.CLng(dr.Rows[0]["Urid"]);
                    urlR.NodeID = 0;
                    urlR.KeyName = "Default-" + userinfo.UserName;
                    urlR.Sendto = "~/page/default.aspx?pageid=" + pageid;
                    urlR.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.");
                    urlR.Addtime = System.DateTime.Now;
                    urlR.UrlGo = 1;
                    urlR.UserID = userinfo.UserID;
                    GetUpdate(urlR);
                }
            }
            else
            {
                // No row exists yet, so the rule is added as in inserturl; when freedomain is
                // empty, neither branch writes anything.
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlR2 = new M_URLRewriter();
                    urlR2.NodeID = 0;
                    urlR2.KeyName = "Default-" + userinfo.UserName;
                    urlR2.Sendto = "~/page/default.aspx?pageid=" + pageid;
                    urlR2.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.");
                    urlR2.Addtime = System.DateTime.Now;
                    urlR2.UrlGo = 1;
                    urlR2.UserID = userinfo.UserID;
                    GetInsert(urlR2);
                }
            }

            //生成 Pagelist-用户名
            DataTable drPagelist = Select_Where("keyname='Pagelist-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPagelist;
            M_URLRewriter urlRPagelist2;
            // Pagelist-, Pagelink- and PageContent- each follow the same update-or-insert pattern,
            // with the patterns used by inserturl and without a UserID.
            if (drPagelist.Rows.Count > 0)
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPagelist = new M_URLRewriter();
                    urlRPagelist.Urid = DataConverter.CLng(drPagelist.Rows[0]["Urid"]);
                    urlRPagelist.NodeID = 0;
                    urlRPagelist.KeyName = "Pagelist-" + userinfo.UserName;
                    urlRPagelist.Sendto = "~/page/Pagelist.aspx?pageid=" + pageid + "&nodeid=$1";
                    urlRPagelist.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.") + "/Pagelist\\.aspx\\?NodeID=(\\d+)";
                    urlRPagelist.Addtime = System.DateTime.Now;
                    urlRPagelist.UrlGo = 1;
                    GetUpdate(urlRPagelist);
                }
            }
            else
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPagelist2 = new M_URLRewriter();
                    urlRPagelist2.NodeID = 0;
                    urlRPagelist2.KeyName = "Pagelist-" + userinfo.UserName;
                    urlRPagelist2.Sendto = "~/page/Pagelist.aspx?pageid=" + pageid + "&nodeid=$1";
                    urlRPagelist2.LookFor = "http://" + domain + "\\." + SiteConfig.SiteOption.freedomain.Replace(".", "\\.") + "/Pagelist\\.aspx\\?NodeID=(\\d+)";
                    urlRPagelist2.Addtime = System.DateTime.Now;
                    urlRPagelist2.UrlGo = 1;
                    GetInsert(urlRPagelist2);
                }
            }

            //生成Pagelink
            DataTable drPagelink = Select_Where("keyname='Pagelink-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPagelink;
            M_URLRewriter urlRPagelink2;
            if (drPagelink.Rows.Count > 0)
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPagelink = new M_URLRewriter();
                    urlRPagelink.Urid = DataConverter.CLng(drPagelink.Rows[0]["Urid"]);
                    urlRPagelink.NodeID = 0;
                    urlRPagelink.KeyName = "Pagelink-" + userinfo.UserName;
                    urlRPagelink.Sendto = "~/page/Pagelink.aspx?itemid=$1";
                    urlRPagelink.LookFor = "~/Pagelink\\.aspx\\?itemid=(\\d+)";
                    urlRPagelink.Addtime = System.DateTime.Now;
                    urlRPagelink.UrlGo = 1;
                    GetUpdate(urlRPagelink);
                }
            }
            else
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPagelink2 = new M_URLRewriter();
                    urlRPagelink2.NodeID = 0;
                    urlRPagelink2.KeyName = "Pagelink-" + userinfo.UserName;
                    urlRPagelink2.Sendto = "~/page/Pagelink.aspx?itemid=$1";
                    urlRPagelink2.LookFor = "~/Pagelink\\.aspx\\?itemid=(\\d+)";
                    urlRPagelink2.Addtime = System.DateTime.Now;
                    urlRPagelink2.UrlGo = 1;
                    GetInsert(urlRPagelink2);
                }
            }
            //生成PageContent
            DataTable drPageContent = Select_Where("keyname='PageContent-" + EscapeSql(userinfo.UserName) + "'", "*", "");
            M_URLRewriter urlRPageContent;
            M_URLRewriter urlRPageContent2;
            if (drPageContent.Rows.Count > 0)
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPageContent = new M_URLRewriter();
                    urlRPageContent.Urid = DataConverter.CLng(drPageContent.Rows[0]["Urid"]);
                    urlRPageContent.NodeID = 0;
                    urlRPageContent.KeyName = "PageContent-" + userinfo.UserName;
                    urlRPageContent.Sendto = "~/page/PageContent.aspx?itemid=$1";
                    urlRPageContent.LookFor = "~/PageContent\\.aspx\\?itemid=(\\d+)";
                    urlRPageContent.Addtime = System.DateTime.Now;
                    urlRPageContent.UrlGo = 1;
                    GetUpdate(urlRPageContent);
                }
            }
            else
            {
                if (SiteConfig.SiteOption.freedomain != null && SiteConfig.SiteOption.freedomain != "")
                {
                    urlRPageContent2 = new M_URLRewriter();
                    urlRPageContent2.NodeID = 0;
                    urlRPageContent2.KeyName = "PageContent-" + userinfo.UserName;
                    urlRPageContent2.Sendto = "~/page/PageContent.aspx?itemid=$1";
                    urlRPageContent2.LookFor = "~/PageContent\\.aspx\\?itemid=(\\d+)";
                    urlRPageContent2.Addtime = System.DateTime.Now;
                    urlRPageContent2.UrlGo = 1;
                    GetInsert(urlRPageContent2);
                }
            }
            // Returns true even when freedomain is empty and nothing was written.
            return true;
        }
    }
}

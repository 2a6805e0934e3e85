/*
 * Gives pages access to stored posts and turns them into HTML. Most public methods pass their
 * arguments straight to one static data-access object built once by the DAL factory. GetContents
 * and GetNewBroads load a post by id, follow its forward link to the source post and build markup.
 * GetShowHtmls turns '||'-delimited @name： pieces into profile links and #text# into theme links
 * found through B_MbTheme. GetLink and IsUserMircobo use the per-instance B_User to compare the
 * logged-in viewer with a post's publisher, read B_Microb settings and B_UserFriend rows, and
 * choose delete, comment or forward links. GetData, GetSendType and GetTypes format times and
 * sources, and no method writes either field.
 */
using System;
using System.Data;
namespace EvreTix.BLL
{
	/// <summary>
	/// 类B_Mbtopic 的摘要说明
	/// </summary>
	public class B_Mbtopic
	{
		/// <summary>
		/// Built once by the factory and shared by every instance; all topic reads and writes in
		/// this class go through it, and this layer adds no caching or validation of its own.
		/// </summary>
		private static readonly EvreTix.IDAL.ID_Mbtopic dal=EvreTix.DALFactory.IDal.CreateMbtopic();
        /// <summary>
        /// Per-instance user helper used for name-to-id lookups, login checks and profile data; no
        /// method reassigns it.
        /// </summary>
        B_User ull = new B_User();
		/// <summary>
		/// Nothing to set up: dal is static and ull is filled by its field initializer.
		/// </summary>
		public B_Mbtopic()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Mbtopic mbtopic)
        {
            // Passes the model to the data layer unchanged and returns the integer it reports; no
            // fields are checked here.
            return dal.GetInsert(mbtopic);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Mbtopic mbtopic)
        {		
                return dal.GetUpdate(mbtopic);
        }
        public DataTable Select_ForId(int forid)
        {
            return dal.Select_ForId(forid);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int MbtopicID)
        {		
            return dal.DeleteByGroupID(MbtopicID);
        }
        /// <summary>
        /// 获得发送微博
        /// </summary>
        /// <param name="userid">查询的用户ID</param>
        /// <param name="parentid">被转发的ID</param>
        /// <param name="type">微博类型</param>
        /// <returns></returns>
        public DataTable Select_User(int userid, int parentid, string type)
        {
            return dal.Select_User(userid, parentid, type);
        }
        /// <summary>
        /// 获得发送微博
        /// </summary>
        /// <param name="userid">查询的用户ID</param>
        /// <param name="parentid">被转发的ID</param>
        /// <param name="type">微博类型</param>
        /// <returns></returns>
        public DataTable Select_User(string userid, int parentid, string type)
        {
            // Same as the int overload above except that userid stays a string all the way to the
            // data layer.
            return dal.Select_User(userid, parentid, type);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Mbtopic GetSelect(int MbtopicID)
        {		
            return dal.GetSelect(MbtopicID);
        }
        /// <summary>
        /// 获得所有微博数据列表
        /// </summary>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 获取对话列表
        /// </summary>
        public DataTable Select_Dial(int userid)
        {
            return dal.Select_Dial(userid);
        }

        /// <summary>
        /// 获得所有微博数据列表,显示条数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataTable Select_All(int num)
        {
            // This overload also passes a row count; the count is not checked here, so zero or
            // negative values reach the data layer as given.
            return dal.Select_All(num);
        }
        /// <summary>
        /// 更新发送数量
        /// </summary>
        public bool GetUpdateSend(int id, string num)
        {
            // num arrives as a string and is passed on without parsing, so its format is left to
            // the data layer; the two update methods below have the same shape.
            return dal.GetUpdateSend(id, num);
        }
        /// <summary>
        /// 更新发送数量
        /// </summary>
        public bool GetUpdateCom(int id, string num)
        {
            return dal.GetUpdateCom(id, num); 
        }
        /// <summary>
        /// 更新发送数量
        /// </summary>
        public bool GetUpdate(int id, string num)
        {
            // Shares its name with GetUpdate(M_Mbtopic) but takes an id and a string, so overload
            // resolution picks it by argument types.
            return dal.GetUpdate(id, num); 
        }
        /// <summary>
        /// 根据搜索条件查询数据
        /// </summary>
        /// <param name="key">查询条件</param>
        /// <param name="type">查询类型 1是按发布人查询。2是按查询关键字查询</param>
        /// <returns></returns>
        public DataTable GetSelectByUidOrCont(string key, int type)
        {
            return dal.GetSelectByUidOrCont(key, type);
        }
       
        public DataTable Select_ParentID(int parentid, string type, int num)
        {
            return dal.Select_ParentID(parentid, type, num);
        }
		public EvreTix.Model.M_Mbtopic GetSelect_userid(int userid)
		{
			return dal.GetSelect_userid(userid);
		}

        /// <summary>
        /// 通过用户名获取用户ID
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public int GetUserIDbyUserName(string Username)
        {
            // Returns 0 when no user matches the name; GetShowHtmls treats only ids above 0 as a
            // real user.
            EvreTix.Model.M_UserInfo info = ull.GetUserIDByUserName(Username);
            if (info != null)
                return info.UserID;
            else
                return 0;
        }
        /// <summary>
        /// 获取微博内容的链接
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetContents(string id)
        {
            // Starts empty, so a missing post, a null model or a model with id 0 yields an empty
            // string.
            string Cons = "";
            // The id is converted with DataConverter.CLng for the lookup, while the original
            // string is kept as the suffix of the image div ids below.
            EvreTix.Model.M_Mbtopic msm = this.GetSelect(EvreTix.Common.DataConverter.CLng(id));
            if (msm != null && msm.id > 0)
            {
                // Only posts that have a forwarded topic id and TopicType 1 get the forward label;
                // every other post renders its own content alone.
                if (msm.ForwardTID > 0 && msm.TopicType == 1)
                {
                    EvreTix.Model.M_Mbtopic fwf = this.GetSelect(msm.ForwardTID);
                    // An empty forward gets the gray label as its content. When the source exists,
                    // the next branch adds the label again in front of that content after
                    // GetShowHtmls processes it.
                    if (msm.Content == "")
                        msm.Content = "<font color='gray'>转发：</font>";
                    if (fwf != null && fwf.id > 0)
                    {
                        int u_id = this.GetUserIDbyUserName(fwf.Inputer);
                        // The label prefix is added only when the source post still exists; a
                        // missing source falls to the else branch and shows the content without
                        // it.
                        Cons = "<font color='gray'>转发：</font>" + this.GetShowHtmls(msm.Content, id);
                    }
                    else
                    {
                        Cons = this.GetShowHtmls(msm.Content, id);
                    }
                }
                else
                {
                    Cons = this.GetShowHtmls(msm.Content, id);
                }

                //图片显示
                if (!string.IsNullOrEmpty(msm.ImgUrl))
                {
                    string im = msm.ImgUrl;
                    // Entries are comma-separated. Empty ones are skipped but still advance i, so
                    // "a.jpg,,b.jpg" yields the divs 0Div<id> and 2Div<id>.
                    string[] str = im.Split(',');
                    if (str != null && str.Length > 0)
                    {
                        for (int i = 0; i < str.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(str[i]))
                            {
                                // Each image gets its own div whose id joins the index, "Div" and
                                // the post id, which keeps ids distinct per image and per post on
                                // one page.
                                Cons = Cons + "<div id='" + i + "Div" + id + "'><UL class=imgList><LI><A class=\"miniImg artZoom\" href=\"" + str[i] + "\" rel=images/a01.jpg><IMG class=\"small\" src=\"" + str[i] + "\"></A></LI></UL></div>";
                            }
                        }
                    }
                }
            }
            return Cons;
        }
        #region 内容中#的处理
        /// <summary>
        /// 内容中#的处理
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private string GetShowHtmls(string content,string id)
        {
            // Theme lookups for #...# text go through a new B_MbTheme on each call; the id
            // parameter plays no part in the result.
            B_MbTheme bth = new B_MbTheme();
            string[] strs = null;
            string user = "";
            string content2 = "";
            // The "||" marker signals @name： pieces, such as the cfk text GetLink builds; content
            // without it goes straight to the theme pass.
            if (content.IndexOf("||") > -1)
            {
                // A char array holding '|' twice still splits on every single '|'. For example,
                // "a||@bob：hi||" gives "a", "", "@bob：hi", "", "", and the bars themselves are
                // dropped from the rebuilt text.
                strs = content.Split(new char[] { '|', '|' });
                if (strs != null && strs.Length > 0)
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strs[i]))
                        {
                            // The pattern needs a leading @ and a full-width colon. When it does
                            // not match, Regex.Replace returns the trimmed piece unchanged, so
                            // user and content both become the whole piece.
                            user = System.Text.RegularExpressions.Regex.Replace(strs[i].Trim(), @"^@(.*?)：(.*)", "$1");
                            // Overwrites the content parameter; after the split only the pieces
                            // are used.
                            content = System.Text.RegularExpressions.Regex.Replace(strs[i].Trim(), @"^@(.*?)：(.*)", "$2");
                            int uid = GetUserIDbyUserName(user);
                            // A known name becomes "@" plus a profile link and then the text after
                            // the colon. An unknown name keeps the untrimmed original piece, so
                            // "@nobody：hi" stays as typed.
                            if (uid > 0)
                                content2 += "@<a href='/t/UserInfo/info_MyWeibo.aspx?uid=" + uid + "'>" + user + "</a>：" + content;
                            else
                                content2 += strs[i];
                        }
                        else
                            content2 = content2 + strs[i];
                    }
                }
                else
                {
                    content2 = content;
                }
            }
            else
            {
                content2 = content;
            }
            // Splitting on '#' puts the text between a pair of marks at odd indices. For example,
            // "go #Sun# now" gives "go ", "Sun", " now", and index 1 is the theme candidate.
            string[] str = content2.Split(new char[] { '#' });
            string ss = "";
            if (str != null && str.Length > 0)
            {
                for (int j = 0; j < str.Length; j++)
                {
                    if (j % 2 == 1)
                    {
                        // Blank candidates and any containing @ are skipped.
                        if (!string.IsNullOrEmpty(str[j].Trim()) && str[j].IndexOf("@") <= -1)
                        {
                            // Single quotes are doubled before the text is placed inside the
                            // quoted ThemeCon value passed to Select_con, and only the first
                            // returned row's id is used.
                            DataTable dt = bth.Select_con(" where ThemeCon='" + str[j].Trim().Replace("'", "''") + "'", "");
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                ss = "<a href='/t/ThemeVBlog.aspx?id=" + dt.Rows[0]["id"] + "'><font color='#1a74e4'>#" + str[j].Trim() + "#</font></a>";
                                // The non-greedy prefix replaces only the first "#text#"
                                // occurrence per candidate. str was split before any replacement,
                                // so markup inserted here, including the '#' of the color value,
                                // is not split again in this loop.
                                content2 = System.Text.RegularExpressions.Regex.Replace(content2, @"^(.*?)#" + System.Text.RegularExpressions.Regex.Escape(str[j].Trim()) + @"#(.*)", "$1" + ss + "$2");
                            }
                        }
                    }
                }
            }
            return content2;
        }

        #endregion
        /// <summary>
        /// 转发微博拼接字符串
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetNewBroads(string id)
        {
            B_MbTheme bth = new B_MbTheme();
            // Builds the quoted-source block shown under a forward, where msm is the forwarding
            // post and msmm is the post named by its ForId. An empty string comes back when either
            // post is missing or msm has no ForId.
            int id1 = EvreTix.Common.DataConverter.CLng(id);
            EvreTix.Model.M_Mbtopic msm = this.GetSelect(id1);
            if (msm != null && msm.id > 0 && msm.ForId > 0)
            {
                EvreTix.Model.M_Mbtopic msmm = this.GetSelect(msm.ForId);
                if (msmm != null && msmm.id > 0)
                {
                    string Cons;
                    // uid is 0 when the source author's name matches no user, and the profile link
                    // is still built with that value.
                    int uid = this.GetUserIDbyUserName(msmm.Inputer);
                    // The source content is HTML-encoded for display, and inside the onclick
                    // handlers it is JavaScript-encoded and then attribute-encoded. OaddCon gets
                    // '1' for the forward link or '3' for the comment link, plus the source and
                    // forwarding ids. Sendto and Comment fill the bracketed values after each
                    // link.
                    Cons = "<div style=\"border:1px solid #999;margin-left:5px;width:100%; padding:5px;float:left\"> <ul class=\"ullist\" style=\"margin-top:3px\">" +
                        "<li  style=\"width:100%; float:left\"><a href=\"/t/UserInfo/info_MyWeibo.aspx?uid=" + uid + "\">" + msmm.Inputer + "</a>：&nbsp;&nbsp;" + System.Web.HttpUtility.HtmlEncode(msmm.Content) + "</li><li style=\"margin-top: 10px; float:left\">" +
                        "<div >" + this.GetData(msmm.CreateTime.ToString()) + "  来自" + GetSendType(msmm.SendType.ToString()) + "&nbsp;<a href='javascript:void(0)' onclick=\"OaddCon('转发 " + msmm.Inputer + ":" + System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(msmm.Content)) + "','" + msmm.id + "','','1','" + msm.id + "')\" style=\"color: #39F\">" +
                        " 原文转发</a>(<a href='/t/ShowMicrob.aspx?id=" + msmm.id + "'>" + msmm.Sendto.ToString() + "</a>)&nbsp;&nbsp;<a href='javascript:void(0)' style=\"color: #39F\" onclick=\"OaddCon('对" + msmm.Inputer + "说：','" + msmm.id + "','','3','" + msm.id + "')\">" +
                        " 原文评论</a>(<a href='/t/Comment.aspx?Id=" + msmm.id + "'>" + msmm.Comment + "</a>)</div>";
                    if (!string.IsNullOrEmpty(msmm.ImgUrl))
                    {
                        string im = msmm.ImgUrl;
                        // Each non-empty comma-separated image adds its own list, and each of
                        // those lists is followed by a closing div tag.
                        string[] imgs = im.Split(new char[] { ',' });
                        if (imgs != null && imgs.Length > 0)
                        {
                            for (int i = 0; i < imgs.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(imgs[i]))
                                {
                                    Cons = Cons + "<UL class=imgList><LI><A class=\"miniImg artZoom\" href=\"" + imgs[i] + "\" rel=images/a01.jpg><IMG class=\"small\" src=\"" + imgs[i] + "\"></A></LI></UL></div>";
                                }
                            }
                        }
                    }
                    // The hidden reply box uses element ids suffixed with the forwarding post's
                    // id, so several forwards on one page keep separate boxes. Its button calls
                    // Og_Dile with the source's MbID, ForId and id, then the forwarding id.
                    Cons = Cons + "</li><li>  <div id='Ocon_" + msm.id + "' name='divCont' style='width: 99%; border: solid 1px #999;display: none; float: right'>" +
                   "<div id='OdivCont" + msm.id + "' style='width: 100%; margin-left: 5px; margin-top: 5px; float: left'>" +
                   "</div><div style='width: 100%;'><div id='Otip" + msm.id + "' style='float: left'></div>" +
                   "<input type='text' id='OtxtCommon" + msm.id + "' name='" + msm.id + "' style='margin-left: 5px;margin-right: 5px; width: 98%; height: 23px'onkeyup='OComm(this,this.name)' />" +
                   "</div><div style='float: right;'><input id='ObtnCom_" + msm.id + "' type='button' value='转发' onclick=\"Og_Dile('" + msmm.MbID + "','" + msmm.ForId + "','" + msmm.id + "','" + msm.id + "')\" /></div></div></li></ul></div>";
                    // This theme pass runs over the finished markup and checks even-indexed
                    // pieces, unlike GetShowHtmls, which checks odd ones.
                    string[] str = Cons.Split(new char[] { '#' });
                    string ss = "";
                    if (str != null && str.Length > 0)
                    {
                        for (int j = 0; j < str.Length; j++)
                        {
                            if (j % 2 == 0)
                            {
                                // Pieces that are blank or contain @ are skipped, and a piece is
                                // linked only if its trimmed text equals a stored ThemeCon.
                                if (!string.IsNullOrEmpty(str[j].Trim()) && str[j].IndexOf("@") <= -1)
                                {
                                    DataTable dt = bth.Select_con(" where ThemeCon='" + str[j].Trim().Replace("'", "''") + "'", "");
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        ss = "<a href='/t/ThemeVBlog.aspx?id=" + dt.Rows[0]["id"] + "'>" + str[j].Trim() + "</a>";
                                        // The # marks are kept around the link here, so #Sun#
                                        // becomes #<a ...>Sun</a># with no color wrapper.
                                        Cons = System.Text.RegularExpressions.Regex.Replace(Cons, @"^(.*?)#" + System.Text.RegularExpressions.Regex.Escape(str[j].Trim()) + @"#(.*)", "$1#" + ss + "#$2");

                                    }
                                }
                            }
                        }
                    }
                    return Cons;
                }

                else
                    return "";
            }
            else
            {
                return "";
            }
        }
        public string GetSendType(string type)
        {
            // Compares the string form of the value: only "0" gives the first label, and any other
            // string, null included, gives the mobile label.
            if (type == "0")
            {
                return "者吧";
            }
            else
            {
                return "手机";
            }
        }
        /// <summary>
        /// 获取时间
        /// </summary>
        /// <param name="datetimes"></param>
        /// <returns></returns>
        public string GetData(string datetimes)
        {

            // Parses the text with DataConverter.CDate and takes the span against the local clock,
            // so a future time gives a negative span.
            DateTime datetime = EvreTix.Common.DataConverter.CDate(datetimes);
            TimeSpan currTime = System.DateTime.Now - datetime;
            // Only a time on today's calendar date gets relative wording. Anything else, even a
            // minute before midnight yesterday, falls to the month/day form without a year.
            if (datetime.Year == System.DateTime.Now.Year && datetime.Month == System.DateTime.Now.Month && datetime.Day == System.DateTime.Now.Day)
            {
                // Spans under 60 seconds all read as one minute ago.
                if (EvreTix.Common.DataConverter.CLng(currTime.TotalSeconds) > 0 && currTime.TotalSeconds < 60)
                {
                    return "1分钟前";
                }
                else if (currTime.TotalMinutes > 1 && currTime.TotalMinutes < 60)
                {
                    // Convert.ToInt32 rounds halves to even: 90 seconds (1.5 minutes) shows 2, and
                    // 150 seconds (2.5 minutes) also shows 2. Exactly 60 seconds is not above 1
                    // minute, so it falls through to the clock form.
                    int m = Convert.ToInt32(currTime.TotalMinutes);
                    return m.ToString() + "分钟前";
                }
                else
                {
                    // Hour and minute are not zero-padded, so 09:05 prints as "今天 9:5".
                    return "今天 " + datetime.Hour + ":" + datetime.Minute;
                }
            }
            else
            {
                // Uses the same unpadded format; 3 March at 14:07 gives "3/3 14:7".
                return datetime.Month + "/" + datetime.Day + " " + datetime.Hour + ":" + datetime.Minute;
            }
            
        }
        /// <summary>
        /// 获取类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetTypes(string type)
        {
            // Has the same shape as GetSendType, but "0" yields the web-page label; GetNewBroads
            // calls GetSendType, not this method.
            if (type == "0")
            {
                return "网页";
            }
            else
            {
                return "手机";
            }
        }
        /// <summary>
        /// 判断当前登录的用户是针对自己是管理
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public string IsUserMircobo(string userid)
        {
            // Returns "0" only when someone is logged in and their UserID as a string equals
            // userid; a logged-out viewer or any other id gives "1". The comparison is textual, so
            // "07" does not match 7.
            if (ull.CheckLogin())
            {
                if (userid != ull.GetLogin().UserID.ToString())
                    return "1";
                else
                    return "0";
            }
            else
                return "1";
        }
        /// <summary>
        /// 获取操作链接
        /// </summary>
        /// <param name="Inputer">发布人ID</param>
        /// <param name="id">当前微博的每页</param>
        /// <returns></returns>
        public string GetLink(string Inputer, string id)
        {
            B_Microb bll = new B_Microb();
            // Inputer is the publisher's user id as text. It is converted with CLng for the
            // profile and friendship lookups and compared as text in IsUserMircobo.
            EvreTix.Model.M_UserInfo userMIC = ull.GetUserByUserID(EvreTix.Common.DataConverter.CLng(Inputer));
            EvreTix.Model.M_UserInfo user = ull.GetLogin();
            // Falls back to an empty name when the publisher id matches no user, so the comment
            // prompt then has no name in it.
            string Inpauser = userMIC != null ? userMIC.UserName : ""; //发布者寄名

            // Login is checked through B_Microb here, while IsUserMircobo checks through B_User;
            // nothing is returned when this first check fails.
            if (bll.CheckLogin())
            {
                // "1" means the post is not the viewer's own. The else branch, for the viewer's
                // own post, returns a delete link that confirms before calling g_del with the id,
                // plus inert gray forward text.
                if (this.IsUserMircobo(Inputer) == "1")
                {

                    EvreTix.Model.M_Mbtopic msgFm = this.GetSelect(EvreTix.Common.DataConverter.CLng(id));
                    string jl_nr = "";
                    string cfk = "";
                    if (msgFm != null && msgFm.id > 0)
                    {
                        if (msgFm.ForId > 0) //代表是转发
                        {
                            // For a forward, the preview quotes the source post, while cfk carries
                            // the forwarding post's author and text in the " || @name：text||" form
                            // that GetShowHtmls later turns into a profile link.
                            EvreTix.Model.M_Mbtopic msmN = this.GetSelect(msgFm.ForId);
                            if (msmN != null && msmN.id > 0)
                            {
                                // Content longer than 50 characters is cut to its first 50 plus
                                // six dots, so a 60-character post shows characters 0 to 49
                                // followed by "......".
                                jl_nr = "<font color=gray>转发 <strong>" + msmN.Inputer + "：</strong>" + (msmN.Content.Length > 50 ? msmN.Content.Substring(0, 50) + "......" : msmN.Content) + "</font>";
                            }
                            // cfk is set even when the source post is gone; in that case jl_nr
                            // stays empty.
                            cfk = " || @" + msgFm.Inputer + "：" + msgFm.Content + "||";
                        }
                        else
                        {
                            jl_nr = "<font color=gray>转发 <strong>" + msgFm.Inputer + "：</strong>" + (msgFm.Content.Length > 50 ? msgFm.Content.Substring(0, 50) + "......" : msgFm.Content) + "</font>";
                        }
                    }
                    string lin = "";
                    if (user != null)
                    {
                        // The settings record read here is the logged-in viewer's own, found by
                        // user.UserID; without one, both links are inert.
                        EvreTix.Model.M_Microb mb = bll.GetSelectUserid(user.UserID);
                        if (mb != null && mb.id > 0)
                        {
                            if (mb.CommentPrivacy == 0) //无评论人设置,所有单击均可评论
                            {
                                lin = "<a href='javascript:void(0)' onclick=\"addCon('对" + Inpauser + "说：','" + id + "','','3')\">评论</a>"
                                + "<font color=\"#CCCCCC\">|</font>" + "<a href='javascript:void(0)' onclick=\"addCon('" + jl_nr + "','" + id + "','" + cfk + "','1')\" style=\"color: #39F\">转发</a>";
                            }
                            else
                            {
                                EvreTix.BLL.B_UserFriend bf = new EvreTix.BLL.B_UserFriend();
                                // When comments are restricted, a friendship row between that
                                // record's UserId and the publisher enables commenting; without
                                // it, only the forward link stays active.
                                EvreTix.Model.M_UserFriendTable ufm = bf.GetUserFriendByUserIDAndFriendID(mb.UserId, EvreTix.Common.DataConverter.CLng(Inputer));
                                if (ufm != null && ufm.ID > 0)
                                {
                                    lin = "<a href='javascript:void(0)' onclick=\"addCon('对" + Inpauser + "说：','" + id + "','','3')\">评论</a>"
                                    + "<font color=\"#CCCCCC\">|</font>" + "<a href='javascript:void(0)' onclick=\"addCon('" + jl_nr + "','" + id + "','" + cfk + "','1')\" style=\"color: #39F\">转发</a>";
                                }
                                else
                                    lin = "<a href='javascript:void(0)' >评论</a>"
                             + "<font color=\"#CCCCCC\">|</font>" + "<a href='javascript:void(0)' onclick=\"addCon('" + jl_nr + "','" + id + "','" + cfk + "','1')\" style=\"color: #39F\">转发</a>";
                            }

                        }
                        else
                            lin = "<a href='javascript:void(0)' >评论</a>"
                             + "<font color=\"#CCCCCC\">|</font>" + "<a href='javascript:void(0)'  style=\"color: #39F\">转发</a>";
                    }
                    else
                        lin = "<a href='javascript:void(0)' >评论</a>"
                             + "<font color=\"#CCCCCC\">|</font>" + "<a href='javascript:void(0)'  style=\"color: #39F\">转发</a>";
                    return lin;
                }
                else
                    return "<a href='javascript:void(0)' onclick=\"if(confirm('确定要删除?')){g_del('" + id + "');}\">删除</a>" + "<font color=\"#CCCCCC\">|</font>" + "<font color=\"#999999\">转发</font>";
            }
            else
            { return ""; }
        }
        public string GetUserImg(string userid)
        {
            string imgurl = "";
            // Returns an empty string when no base info is found or the face path is empty.
            EvreTix.Model.M_Uinfo pidd = ull.GetUserBaseByuserid(EvreTix.Common.DataConverter.CLng(userid));
            if (pidd != null)
            {
                imgurl = pidd.UserFace;
            }
            if (!string.IsNullOrEmpty(imgurl))
            {
                // A stored path starting with "~" loses that first character, so "~/img/a.jpg"
                // becomes "/img/a.jpg".
                if (imgurl.Substring(0, 1) == "~")
                {
                    imgurl = imgurl.Substring(1);
                }
            }
            return imgurl;
        }
        /// <summary>
        /// 根据内容获取微博
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public System.Data.DataTable GetSelByContent(string content)
        {
            // The text is passed through unchanged, and any matching rules are left to the data
            // layer.
            return dal.GetSelByContent(content);
        }
        /// <summary>
        /// 根据城市名称查询微博和当前城市的名称相同
        /// </summary>
        /// <param name="Cityname"></param>
        /// <returns></returns>
        public DataTable SelectCity(string Cityname, int num)
        {
            // Cityname and num go to the data layer without checks.
            return dal.SelectCity(Cityname, num);
        }
        /// <summary>
        /// 模糊查询内容
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public DataTable SelectLitter(string input, int isReader)
        {
            return dal.SelectLitter(input, isReader);
        }
        /// <summary>
        /// 查询某个用户的微博
        /// </summary>
        /// <param name="userid">当前登录者的id</param>
        /// <param name="key">查询关键字</param>
        /// <param name="type">查询的类型  1自己的微博,2自己好友的,3别人的，4关注的人 5，关注人列表</param>
        /// <returns></returns>
        public DataTable Select_UserBKey(string userid, string key, int type)
        {
            // userid stays a string here, and type is not checked against the listed values in
            // this layer.
            return dal.Select_UserBKey(userid, key, type);
        }
        /// <summary>
        /// 获取类型为0，发布人为当前登录者的微博数据
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public DataTable Select_Com(int userid)
        {
            return dal.Select_Com(userid);
        }
        /// <summary>
        /// 获取当前用户关注我的微博数据
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public DataTable Select_AttionMy(int userid, int reader)
        {
            return dal.Select_AttionMy(userid, reader);
        }
        /// <summary>
        /// 根据用户名查询
        /// </summary>
        /// <param name="Inputer"></param>
        /// <param name="isRead"></param>
        /// <returns></returns>
        public bool UpdateTopicByisRead(string Inputer, int isRead)
        {
            // One of two UpdateTopicByisRead overloads: this one keys on a publisher name plus an
            // isRead value, while the last method in the class takes a user id alone.
            return dal.UpdateTopicByisRead(Inputer,isRead);
        }
        /// <summary>
        /// 搜索话题
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable Select_Topic(string name, int type)
        {
            return dal.Select_Topic(name, type);
        }
        /// <summary>
        /// 话题排行
        /// </summary>
        /// <returns></returns>
        public DataTable Select_UserTop(int userid)
        {
            return dal.Select_UserTop(userid);
        }
        /// <summary>
        /// 根据用户ID查询
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UpdateTopicByisRead(int userid)
        {
            // Takes only the user id and passes no isRead value, unlike the name-based overload.
            return dal.UpdateTopicByisRead(userid);
        }
    }
}

/*
 * Turns templates written with square-bracket tags into WAP markup for one visitor, and builds
 * column listings from stored template rows. CreateWHtml applies an ordered chain of regex
 * replacements. Image and login-dependent tags come first, then italic and bold, article lists
 * read from the database through GetArticle, and form and dial tags. A final catch-all pass hands
 * each remaining short bracket tag to SysLabelProc. When the visitor string is not "-1", it is
 * carried into generated links as an spID query parameter. OutStr calls CreateWHtml once per table
 * row.
 */
using System;
using System.Data;
using System.Web;

using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
namespace EvreTix.BLL
{
    /// <summary>
    /// Holds two service objects created per instance and keeps no other state between calls.
    /// </summary>
    public class B_CreateWapHtml
    {
        /// <summary>
        /// User service, used here only to check the name/password pair carried in the visitor
        /// string.
        /// </summary>
        B_User buser = new B_User();
        /// <summary>
        /// Article service that GetArticle queries for the newest rows of a node.
        /// </summary>
        B_WapArticle wartBll = new B_WapArticle();
      /// <summary>
      /// 创建wap页面
      /// </summary>
      /// <param name="TemplateContent"></param>
      /// <param name="userInfo"></param>
      /// <returns></returns>
        public string CreateWHtml(string TemplateContent, string userInfo)
        {
            // Each step below rewrites Html. The order matters because the last pass turns any
            // leftover tag of up to ten word characters into a system label or an error string.
            string Html = TemplateContent;

            bool IsErr;
            string nHaveLogin = "";
            IsErr = false;
            string SiteUrl = SiteConfig.SiteInfo.SiteUrl;
            // Remove one trailing slash and then one trailing backslash, so the site URL joins an
            // [img] path such as "/a.gif" without a doubled separator.
            if (SiteUrl.Substring(SiteUrl.Length - 1) == "/")
            {
                SiteUrl = SiteUrl.Substring(0, SiteUrl.Length - 1);
            }
            if (SiteUrl.EndsWith("\\"))
            {
                SiteUrl = SiteUrl.Substring(0, SiteUrl.Length - 1);
            }

            // nHaveLogin is reused below as the pattern variable for every tag, not only the login
            // one.
            nHaveLogin = "\\[img\\]([^\\[]*)\\[\\/img\\]";
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<img src=\"" + SiteUrl + "$1\" />");


            // Query suffix for generated links. "-1" marks an anonymous visitor and yields no
            // suffix. For example, "tom_abc" gives "&amp;spID=tom_abc".
            string nLablel1 = "";
            if (userInfo != "-1")
            {
                nLablel1 = "&amp;spID=" + HttpUtility.UrlEncode(userInfo);

            }
            // The visitor string is read as name_password. A login is attempted only when
            // splitting on '_' leaves exactly two non-empty parts, so "-1" or a name containing
            // '_' counts as anonymous.
            string[] Uarr = userInfo.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);//用户名跟密码
            nHaveLogin = "\\[login\\]([^\\[]*)\\[/login\\]";

            EvreTix.Model.M_UserInfo userStr = new EvreTix.Model.M_UserInfo();
            if (Uarr.Length == 2)
            {
                userStr = buser.WapLogUser(Uarr[0], Uarr[1]);
                if (!userStr.IsNull)
                {
                    // IsErr here means the login succeeded. The same variable is later reused as a
                    // loop flag.
                    IsErr = true;
                }
            }
            if (IsErr)
            {

                // Logged in: keep the body of [login]...[/login], drop [userlogin], and carry the
                // spID suffix into [url] links.
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "$1");
                nHaveLogin = "\\[userlogin\\]";
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "");
                // [url=Page]Text[/url] becomes <a href="Page&amp;spID=...">Text</a>. The target
                // must consist only of word characters, so a target containing a dot or slash is
                // left unconverted.
                nHaveLogin = "\\[url=(\\w*)\\]([^\\[]*)(\\[\\/url\\])";
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<a href=\"$1" + nLablel1 + "\">$2</a>");
                //密码
                nHaveLogin = "\\[password\\]";
                // Regex.Replace treats '$' in a replacement as the start of a substitution, so
                // each '$' is doubled to keep the user's text literal. The value is also
                // HTML-encoded.
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, HttpUtility.HtmlEncode(Uarr[1]).Replace("$", "$$"));
                nHaveLogin = "\\[username\\]";
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, HttpUtility.HtmlEncode(Uarr[0]).Replace("$", "$$"));
                nHaveLogin = "\\[golds\\]";
                // The point total is all digits, so it needs no escaping.
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, userStr.UserPoint.ToString());
            }
            else
            {
                // Anonymous: remove [login] blocks entirely, show a login/register link for
                // [userlogin], and emit [url] links without the suffix. [username], [password] and
                // [golds] are not replaced here, so the final pass turns them into the error text.
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "");
                nHaveLogin = "\\[userlogin\\]";
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "会员:<a href=\"Waplogin.aspx\">登陆或注册</a><br/>");
                nHaveLogin = "\\[url=(\\w*)\\]([^\\[]*)(\\[\\/url\\])";
                Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<a href=\"$1\">$2</a>");
            }
            // Tag bodies may not contain '[', so an outer tag converts only after its inner tags
            // are done. Because italic runs first, [b][i]x[/i][/b] converts fully.
            nHaveLogin = "(\\[i\\])([^\\[]*)(\\[\\/i\\])";
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<i>$2</i>");

            nHaveLogin = "(\\[b\\])([^\\[]*)(\\[\\/b\\])";
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<b>$2</b>");



            //自定义函数部分  
            nHaveLogin = "\\[article=\\d+_\\d+_\\d+\\]";
            // Repeats until a pass finds no [article=a_b_c] tag. Html.Replace swaps every copy of
            // a matched tag at once.
            do
            {
                IsErr = false;
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(Html, nHaveLogin, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                foreach (System.Text.RegularExpressions.Match m in mc)
                {
                    // Each tag becomes a list of links read from the database, and nLablel1 passes
                    // the spID suffix into those links.
                    Html = Html.Replace(m.Value, GetArticle(m.Value, nLablel1));
                    IsErr = true;
                }
            } while (IsErr);


            // [input=10]text[/input] becomes a text box named key, of size 10, prefilled with
            // text.
            nHaveLogin = "\\[input=(\\d+)\\]([^\\[]*)\\[\\/input\\]";
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<input type=\"text\" format=\"*m\" name=\"key\" size=\"$1\" value=\"$2\"/>");
            // [ancho=Class]Label[/ancho] becomes a WML anchor. It sends Sclass=Class, plus the
            // typed value of the key input through the WML variable $(key), to WapSerach.aspx.
            nHaveLogin = "\\[ancho=(\\w+)\\]([^\\[]*)\\[\\/ancho\\]";
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<anchor><go href=\"WapSerach.aspx\" method=\"get\"><postfield name=\"Sclass\" value=\"$1\"/><postfield name=\"key\" value=\"$(key)\"/></go>$2</anchor>");

            nHaveLogin = "\\[call\\]([^\\[]*)\\[\\/call\\]";
            // [call]number[/call] becomes a WTAI make-call link that shows the number as its text.
            Html = System.Text.RegularExpressions.Regex.Replace(Html, nHaveLogin, "<a href=\"wtai://wp/mc;$1\">$1</a>");//拨号
            // Catch-all for remaining tags of up to ten word characters, such as [br] or [now].
            // Closing tags like [/b] do not match, because '/' is not a word character.
            nHaveLogin = "\\[\\w{0,10}\\]";
            {
                // Every string SysLabelProc returns either has no brackets or carries a ':', which
                // \w excludes, so its own output is not matched again.
                do
                {
                    IsErr = false;
                    System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(Html, nHaveLogin, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    foreach (System.Text.RegularExpressions.Match m in mc)
                    {
                        Html = Html.Replace(m.Value, SysLabelProc(m.Value));
                        IsErr = true;
                    }
                } while (IsErr);
                return Html;
            }
        }

        /// <summary>
        /// 调用文章
        /// </summary>
        /// <param name="Article"></param>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        private string GetArticle(string Article, string userInfo)
        {
            string RStr = "";
            DataTable dt = new DataTable();
            // "[article=12_5_0]" is reduced to "12_5_0". The first number filters by node id, the
            // second sets the "top" row count, and rows come newest A_ID first.
            Article = Article.Replace("[article=","").Replace("]","").Trim();
            string[] sArr = Article.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            dt= wartBll.Select_Where(" nodeid=" + sArr[0], " top "+sArr[1]+" * ", "  A_ID desc ");
            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes one link to WapContent.aspx carrying its A_ID and the spID
                // suffix. The title goes through BaseClass.CutText with a limit of 35 and a "..."
                // marker, and a line break follows.
                RStr += "<a href=\"WapContent.aspx?aid=" +dr["A_ID"].ToString()+ userInfo+"\">"+ BaseClass.CutText(dr["title"].ToString(), 35, "...") + "</a><br/>";
            }

            // Returns an empty string when the node has no rows, which removes the tag.
            return RStr;
        }

        private string SysLabelProc(string syslabel)
        {
            string MyStr = syslabel;
            // The label is compared case-sensitively after its brackets are removed, while the
            // caller finds tags ignoring case, so [BR] reaches the default branch.
            MyStr = MyStr.Replace("[", "").Replace("]", "").Trim();
            int TimeZn;
            switch (MyStr)
            {
                case "br":
                    return "<br/>";
                case "tab":
                    return "&nbsp;";
                case "message":
                    return "?";
                case "left":
                    return "<p align=\"left\"></p>";
                case "center":
                    return "<p align=\"center\"></p>";
                case "right":
                    return "<p align=\"right\"></p>";
                // The date and time labels read the server's local clock.
                case "now":
                    return DateTime.Now.ToShortTimeString();
                case "year":
                    return DateTime.Now.Year.ToString();
                case "month":
                    return DateTime.Now.Month.ToString();
                case "day":
                    return DateTime.Now.Day.ToString();
                case "hour":
                    return DateTime.Now.Hour.ToString();
                case "minute":
                    return DateTime.Now.Minute.ToString();
                case "second":
                    return DateTime.Now.Second.ToString();
                case "date":
                    return DateTime.Now.Date.ToString();
                case "time":
                    return DateTime.Now.TimeOfDay.ToString();
                case "weekday":

                    return DateTime.Now.DayOfWeek.ToString();
                case "hello":
                    // Hours 0-5 and 18-23 give the evening greeting, 6-9 morning, 10-12 noon and
                    // 13-17 afternoon. For example, hour 11 gives the noon text.
                    TimeZn = DataConverter.CLng(DateTime.Now.Hour.ToString());
                    if (TimeZn < 6 || TimeZn >= 18)
                        return "晚上好";
                    else if (TimeZn < 10 && TimeZn >= 6)
                        return "早上好";
                    else if (TimeZn < 13 && TimeZn >= 10)
                        return "中午好";
                    else if (TimeZn < 18 && TimeZn >= 13)
                        return "下午好";
                    else
                        return "[hello:不可识别的系统标签]";
                // Unknown labels become an error string, and its ':' keeps it from matching the
                // catch-all pattern again.
                default:
                    return "[err:不可识别的系统标签]";
            }

        }
        /// <summary>
        /// 调用标签部分
        /// </summary>
        /// <param name="ilabel"></param>
        /// <returns></returns>
        private System.Collections.Hashtable GetParam(string ilabel)
        {
            // {ZL.Label id="5" n="3"/} becomes "id=\"5\",n=\"3\"", which yields id -> 5 and n -> 3
            // with the quotes removed. A value containing a space is split apart. A piece without
            // '=' throws IndexOutOfRangeException, and a repeated name throws from Hashtable.Add.
            ilabel = ilabel.Replace("{ZL.Label ", "").Replace("{ZL.Source ", "").Replace("{ZL.Page ", "").Replace("/}", "").Replace(" ", ",");
            System.Collections.Hashtable Params = new System.Collections.Hashtable();
            string[] parms = ilabel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string pname;
            string pvalue;
            pname = "";
            pvalue = "";
            for (int i = 0; i < parms.Length; i++)
            {
                pname = parms[i].Split('=')[0];
                pvalue = parms[i].Split('=')[1].Replace("\"", "");
                Params.Add(pname, pvalue);
            }
            return Params;
        }
        /// <summary>
        /// 生成内容
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        public string OutStr(DataTable dd, string userInfo)
        {
            string Str = "";
            string LabP = "";
            string ColS = "";
            // Builds the same spID suffix as CreateWHtml, for the "more" links.
            if (userInfo != "-1")
            {
                LabP = "&amp;spID=" + HttpUtility.UrlEncode(userInfo);

            }
            foreach (DataRow dr in dd.Rows)
            {
                ColS = "";
                // UbbType 1, 2 and 3 render identically: the row's template through CreateWHtml,
                // then a WapColumnList.aspx link for Nodeid labelled with OMore, then <br/> when
                // NBR is "1". Any other type adds nothing.
                switch (DataConverter.CLng(dr["UbbType"]))
                {
                    case 1:
                        ColS = CreateWHtml(dr["UbbContent"].ToString(), userInfo);
                        Str = Str + ColS;
                        Str = Str + "<a href=\"WapColumnList.aspx?Nodeid=" + dr["Nodeid"] + LabP + "\">" + dr["OMore"] + "</a>  ";

                        if (dr["NBR"].ToString() == "1")
                        {
                            Str = Str + "<br/>";
                        }

                        break;
                    case 2:
                        ColS = CreateWHtml(dr["UbbContent"].ToString(), userInfo);
                        Str = Str + ColS;
                        Str = Str + "<a href=\"WapColumnList.aspx?Nodeid=" + dr["Nodeid"] + LabP + "\">" + dr["OMore"] + "</a>  ";
                        if (dr["NBR"].ToString() == "1")
                        {
                            Str = Str + "<br/>";
                        }
                        break;
                    case 3:
                        ColS = CreateWHtml(dr["UbbContent"].ToString(), userInfo);
                        Str = Str + ColS;
                        Str = Str + "<a href=\"WapColumnList.aspx?Nodeid=" + dr["Nodeid"] + LabP + "\">" + dr["OMore"] + "</a>  ";
                        if (dr["NBR"].ToString() == "1")
                        {
                            Str = Str + "<br/>";
                        }
                        break;

                }
            }

            // Row outputs are joined in table order.
            return Str;
        }
    }
}

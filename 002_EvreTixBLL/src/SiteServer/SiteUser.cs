/*
 * Handles the sub-site side of user exchange with a central server: it reports the local license,
 * splits license strings, turns local user rows into XML and back, and sends user requests to the
 * server's API. Outgoing messages are XML fragments built by string concatenation, with text
 * values passed through SecurityElement.Escape. GetUinfo builds a SendID plus UserInfo fragment,
 * and CarryUser appends whatever fragment it is given after its own header elements. CarryUser,
 * CheckUserName and UserLogin all tag their messages with InfoClass 16 and a UserType of 1, 2 or
 * 3, and post them through SiteHelper to the configured ServerApiUrl with Method=Getinfo.
 * outUserXml and GetUserInfo pair up around a Table element layout.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security;
using System.Xml;
using EvreTix.BLL;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.BLL.SiteServer
{
    public class SiteUser
    {
        private B_SitePas bsp = new B_SitePas();
        /// <summary>
        /// Used only by outUserXml to load a user's data as a DataSet.
        /// </summary>
        private B_User buser = new B_User();
        public SiteUser()
		{
		}

        #region 子站接口Old

        /// <summary>
        /// Returns a single SiteLicense element whose text is the configured SiteLicense value,
        /// read at call time.
        /// </summary>
        public string GetSiteLicense()
        {
            StringBuilder strXML = new StringBuilder();
            strXML.Append("<SiteLicense>" + Components.SiteConfig.SiteOption.SiteLicense + "</SiteLicense>");
            return strXML.ToString();
            
        }
        /// <summary>
        /// Decodes License from Base64, splits it on '|', and decodes the second segment according
        /// to type: "0" uses it as-is, "1" Base64-decodes it, "2" calls BaseClass.Decode with key
        /// and "3" calls BaseClass.RSADecrypt with key. The result is split on '|' again and
        /// returned, and segments after the second are ignored. For example, if the outer string
        /// decodes to A|x|y and type is "0", L is "x" and the result is ["x"].
        /// </summary>
        public string[] GetLicenseList(string License, string type, string key)
        {
            string L = "";
            string str = BaseClass.FromBase64String(License);
            string[] arr = str.Split(new char[]{'|'});
            // When the decoded text has no '|', there is no second segment and L stays empty.
            if (arr.Length>1)
            {
                // An unknown type matches no case, which also leaves L empty.
                switch (type)
                {
                    case "0":
                        L = arr[1];
                        break;
                    case "1":
                        L = BaseClass.FromBase64String(arr[1]);
                        break;
                    case "2":
                        L = BaseClass.Decode(arr[1],key);
                        break;
                    case "3":
                        L = BaseClass.RSADecrypt(arr[1],key);
                        break;
                }
            }

            // Splitting an empty string returns one empty element, so an unmatched type or a
            // missing segment yields [""] rather than an empty array.
            return L.Split(new char[]{'|'});
        }
        /// <summary>
        /// Returns the part of the Base64-decoded License before the first '|', or the whole
        /// decoded string when it has none; for example, a decoded 12|abc gives "12". It reads the
        /// first segment, while GetLicenseList reads the second.
        /// </summary>
        public string GetID(string License)
        {
            string ID = "";
            string str = BaseClass.FromBase64String(License);
            string[] arr = str.Split(new char[] { '|' });
             if (arr.Length>0)
            {
                ID = arr[0];
            }
            return ID;
        }

        public void SiteLogin(string sid)
        {
         
        }
        #endregion



         #region 子站接口
       
         /// <summary>
         /// 根据用户ID获得XML格式的用户信息，用于同步自己站点的的同一个用户
         /// </summary>
         /// <param name="userid">用户标识id</param>
         /// <returns>返回用户的信息</returns>
         public string outUserXml(int userid)
         {
             DataSet ds = buser.UserInfoDataSet(userid);
             // GetXml wraps the rows in the DataSet's name, NewDataSet by default, and stripping
             // those tags leaves the row elements as a fragment. With one row the result has a
             // single root that GetUserInfo can load; with several rows it has several top-level
             // elements.
             return ds.GetXml().Replace("<NewDataSet>", "").Replace("</NewDataSet>", "");
         }
         /// <summary>
         /// 用户同步接口，用于同步相同的用户
         /// </summary>
         /// <param name="XContent">用户的数据：XML格式</param>
         /// <returns></returns>
         public EvreTix.Model.M_UserInfo GetUserInfo(string XContent)
         {
             // UserBase is created up front so the cases below can set profile fields on it
             // without a null check.
             EvreTix.Model.M_UserInfo mu = new EvreTix.Model.M_UserInfo();
             mu.UserBase = new EvreTix.Model.M_Uinfo();
             XmlDocument xddoc = new XmlDocument();
             // With no resolver set, LoadXml does not fetch external DTDs or entities referenced
             // by the input.
             xddoc.XmlResolver = null;
             // Malformed XML makes LoadXml throw an XmlException, which this method does not
             // catch.
             xddoc.LoadXml(XContent);
             // Takes the first Table element anywhere in the document and ignores any later ones;
             // if there is none, xdNode is null and the next line throws NullReferenceException.
             XmlNode xdNode = xddoc.SelectSingleNode("//Table");
             if (xdNode.HasChildNodes)
             {
                 XmlNodeList xdList = xdNode.ChildNodes;
                 foreach (XmlNode xd in xdList)
                 {
                     // Element names are matched case-sensitively; unknown names are skipped, and
                     // a repeated name overwrites the earlier value. Empty text falls back to a
                     // default: 0 for numbers, an empty string for text, DateTime.Now for dates
                     // and true for UserSex. Some names differ from the property they fill; for
                     // example, LastLoginTime sets LastLoginTimes and Privacy sets Privating.
                     switch (xd.Name)
                     {
                         // Unlike the other numeric fields, UserID has no empty-text fallback, and
                         // its value goes to both mu and mu.UserBase.
                         case "UserID": mu.UserID = DataConverter.CLng(xd.InnerText); mu.UserBase.UserId = DataConverter.CLng(xd.InnerText); break;
                         case "UserName": mu.UserName = xd.InnerText; break;
                         // The password text is stored exactly as received, with no transformation
                         // here.
                         case "UserPwd": mu.UserPwd = xd.InnerText; break;
                         case "GroupID": mu.GroupID = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "Email": mu.Email = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Question": mu.Question = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Answer": mu.Answer = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         // Empty date text becomes the current local time, so an empty RegTime
                         // reads as registered now.
                         case "RegTime": mu.RegTime = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "LoginTimes": mu.LoginTimes = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "LastLoginTime": mu.LastLoginTimes = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "LastLoginIP": mu.LastLoginIP = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "LastPwdChangeTime": mu.LastPwdChangeTime = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "LastLockTime": mu.LastLockTime = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "Status": mu.Status = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "CheckNum": mu.CheckNum = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "UserExp": mu.UserExp = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "boffExp": mu.boffExp = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "ConsumeExp": mu.ConsumeExp = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "Purse": mu.Purse = string.IsNullOrEmpty(xd.InnerText) ? 0.0 : DataConverter.CDouble(xd.InnerText); break;
                         case "DeadLine": mu.DeadLine = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "UserPoint": mu.UserPoint = string.IsNullOrEmpty(xd.InnerText) ? 0.0 : DataConverter.CDouble(xd.InnerText); break;
                         case "JoinTime": mu.JoinTime = string.IsNullOrEmpty(xd.InnerText) ? DateTime.Now : DataConverter.CDate(xd.InnerText); break;
                         case "DummyPurse": mu.DummyPurse = string.IsNullOrEmpty(xd.InnerText) ? 0.0 : DataConverter.CDouble(xd.InnerText); break;
                         case "SiteID": mu.SiteID = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "TrueName": mu.UserBase.TrueName = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "BirthDay": mu.UserBase.BirthDay = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Address": mu.UserBase.Address = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "OfficePhone": mu.UserBase.OfficePhone = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "HomePhone": mu.UserBase.HomePhone = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Fax": mu.UserBase.Fax = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "ZipCode": mu.UserBase.ZipCode = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "PHS": mu.UserBase.PHS = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Mobile": mu.UserBase.Mobile = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         // Empty UserSex text defaults to true; non-empty text is converted by
                         // DataConverter.CBool.
                         case "UserSex": mu.UserBase.UserSex = string.IsNullOrEmpty(xd.InnerText) ? true : DataConverter.CBool(xd.InnerText); break;
                         case "QQ": mu.UserBase.QQ = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "MSN": mu.UserBase.MSN = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "ICQ": mu.UserBase.ICQ = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "UC": mu.UserBase.UC = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Yahoo": mu.UserBase.Yahoo = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "IDCard": mu.UserBase.IDCard = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "HomePage": mu.UserBase.HomePage = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "UserFace": mu.UserBase.UserFace = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "FaceWidth": mu.UserBase.FaceWidth = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "FaceHeight": mu.UserBase.FaceHeight = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                         case "Sign": mu.UserBase.Sign = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Country": mu.UserBase.Country = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Province": mu.UserBase.Province = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "County": mu.UserBase.County = string.IsNullOrEmpty(xd.InnerText) ? "" : xd.InnerText; break;
                         case "Privacy": mu.UserBase.Privating = string.IsNullOrEmpty(xd.InnerText) ? 0 : DataConverter.CLng(xd.InnerText); break;
                     }

                 }
             }
             // Fields whose elements were absent keep the values that M_UserInfo and M_Uinfo were
             // constructed with.
             return mu;
         }

         /// <summary>
         /// 返回用户数据接口
         /// </summary>
         /// <param name="mu">用户对象</param>
         /// <param name="sid">站点ID</param>
         /// <param name="SendID">发送标识</param>
         /// <returns>用户xml结构</returns>
         public string GetUinfo(EvreTix.Model.M_UserInfo mu, string sid, string SendID)
         {
             // Builds two sibling elements, SendID and UserInfo, with no common root, so the
             // result is a fragment meant to be embedded in a larger message.
             StringBuilder strXML = new StringBuilder();
             #region 用户xml机构 
             // SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities, and a
             // null string produces an empty element. Numeric, date and bool fields are appended
             // with their default ToString, which formats dates and numbers in the current
             // culture.
             strXML.Append("<SendID>" + SecurityElement.Escape(SendID) + "</SendID>");
             // Only part of the user's fields is written; UserID, mu.SiteID, DeadLine, UserPoint,
             // Country and Province, for instance, are left out.
             strXML.Append("<UserInfo>");
             strXML.Append("<UserName>" + SecurityElement.Escape(mu.UserName) + "</UserName>");
             // The password is written in whatever form mu.UserPwd holds it.
             strXML.Append("<UserPwd>" + SecurityElement.Escape(mu.UserPwd) + "</UserPwd>");
             strXML.Append("<Question>" + SecurityElement.Escape(mu.Question) + "</Question>");
             strXML.Append("<Answer>" + SecurityElement.Escape(mu.Answer) + "</Answer>");
             strXML.Append("<Email>" + SecurityElement.Escape(mu.Email) + "</Email>");
             strXML.Append("<CheckNum>" + SecurityElement.Escape(mu.CheckNum) + "</CheckNum>");
             strXML.Append("<GroupID>" + mu.GroupID + "</GroupID>");
             strXML.Append("<LastLoginIP>" + SecurityElement.Escape(mu.LastLoginIP) + "</LastLoginIP>");
             strXML.Append("<LastLockTime>" + mu.LastLockTime + "</LastLockTime>");
             strXML.Append("<LastLoginTimes>" + mu.LastLoginTimes + "</LastLoginTimes>");
             strXML.Append("<LastPwdChangeTime>" + mu.LastPwdChangeTime + "</LastPwdChangeTime>");
             strXML.Append("<LoginTimes>" + mu.LoginTimes + "</LoginTimes>");
             strXML.Append("<RegTime>" + mu.RegTime + "</RegTime>");
             strXML.Append("<Purse>" + mu.Purse + "</Purse>");
             strXML.Append("<UserExp>" + mu.UserExp + "</UserExp>");
             strXML.Append("<ConsumeExp>" + mu.ConsumeExp + "</ConsumeExp>");
             strXML.Append("<Status>" + mu.Status + "</Status>");
             strXML.Append("<Address>" + SecurityElement.Escape(mu.UserBase.Address) + "</Address>");
             strXML.Append("<BirthDay>" + SecurityElement.Escape(mu.UserBase.BirthDay) + "</BirthDay>");
             strXML.Append("<FaceHeight>" + mu.UserBase.FaceHeight + "</FaceHeight>");
             strXML.Append("<FaceWidth>" + mu.UserBase.FaceWidth + "</FaceWidth>");
             strXML.Append("<UserFace>" + SecurityElement.Escape(mu.UserBase.UserFace) + "</UserFace>");
             strXML.Append("<Fax>" + SecurityElement.Escape(mu.UserBase.Fax) + "</Fax>");
             strXML.Append("<HomePage>" + SecurityElement.Escape(mu.UserBase.HomePage) + "</HomePage>");
             strXML.Append("<ICQ>" + SecurityElement.Escape(mu.UserBase.ICQ) + "</ICQ>");
             strXML.Append("<HomePhone>" + SecurityElement.Escape(mu.UserBase.HomePhone) + "</HomePhone>");
             strXML.Append("<IDCard>" + SecurityElement.Escape(mu.UserBase.IDCard) + "</IDCard>");
             strXML.Append("<Mobile>" + SecurityElement.Escape(mu.UserBase.Mobile) + "</Mobile>");
             strXML.Append("<MSN>" + SecurityElement.Escape(mu.UserBase.MSN) + "</MSN>");
             strXML.Append("<OfficePhone>" + SecurityElement.Escape(mu.UserBase.OfficePhone) + "</OfficePhone>");
             strXML.Append("<Privating>" + mu.UserBase.Privating + "</Privating>");
             strXML.Append("<PHS>" + SecurityElement.Escape(mu.UserBase.PHS) + "</PHS>");
             strXML.Append("<QQ>" + SecurityElement.Escape(mu.UserBase.QQ) + "</QQ>");
             strXML.Append("<Sign>" + SecurityElement.Escape(mu.UserBase.Sign) + "</Sign>");
             strXML.Append("<TrueName>" + SecurityElement.Escape(mu.UserBase.TrueName) + "</TrueName>");
             strXML.Append("<UC>" + SecurityElement.Escape(mu.UserBase.UC) + "</UC>");
             // A bool concatenates as True or False.
             strXML.Append("<UserSex>" + mu.UserBase.UserSex + "</UserSex>");
             strXML.Append("<Yahoo>" + SecurityElement.Escape(mu.UserBase.Yahoo) + "</Yahoo>");
             strXML.Append("<ZipCode>" + SecurityElement.Escape(mu.UserBase.ZipCode) + "</ZipCode>");
             // SiteID comes from the sid argument, not from mu.SiteID.
             strXML.Append("<SiteID>" + SecurityElement.Escape(sid) + "</SiteID>");
             strXML.Append("</UserInfo>");
             #endregion

             return strXML.ToString();
         }
         /// <summary>
         /// 携带用户到母站
         /// </summary>
         /// <param name="suser">用户信息</param>
         /// <param name="sid">站点ID</param>
         /// <returns></returns>
         public  string CarryUser(string suser,string sid)
         {
             // The header holds InfoClass 16, which all three server calls share, the SID of the
             // sending site, and UserType 1 for this carry operation. The suser fragment is
             // appended unescaped after the header, so it must already be well-formed XML.
             SiteHelper helper = new SiteHelper();
             string code = "<InfoClass>16</InfoClass>";
             code += "<SID>" + sid + "</SID>";
             code += "<UserType>1</UserType>";
             code += suser;
             // Posts the message to the configured server API URL, trimmed of whitespace, with
             // Method=Getinfo in the query string, and returns the reply text as
             // SiteHelper.Sendinfo gives it.
             string result = helper.Sendinfo(EvreTix.Components.SiteConfig.SiteOption.ServerApiUrl.Trim() + "?Method=Getinfo", code);
             return result;
         }
         /// <summary>
         /// 验证用户名是否重复接口
         /// </summary>
         /// <param name="suser">用户名</param>
         /// <param name="sid">站点ID</param>
         /// <returns></returns>
         public  string CheckUserName(string suser, string sid)
         {
             // Uses the same header as CarryUser but with UserType 2, and the body carries only an
             // escaped UserName inside UserInfo.
             SiteHelper helper = new SiteHelper();
             string code = "<InfoClass>16</InfoClass>";
             code += "<SID>" + sid + "</SID>";
             code += "<UserType>2</UserType>";
             code += "<UserInfo><UserName>" + SecurityElement.Escape(suser) + "</UserName></UserInfo>";
             // The reply is returned raw; interpreting it as a taken or free name is left to the
             // caller.
             string result = helper.Sendinfo(EvreTix.Components.SiteConfig.SiteOption.ServerApiUrl.Trim() + "?Method=Getinfo", code);
             return result;
         }
         /// <summary>
         /// 验证用户登录
         /// </summary>
         /// <param name="Uname">用户名</param>
         /// <param name="Upwd">用户密码</param>
         /// <param name="sid">站点ID</param>
         /// <returns></returns>
         public  string UserLogin(string Uname, string Upwd, string sid)
         {
             // Builds a UserType 3 request whose UserInfo holds the escaped name and password as
             // plain element text.
             SiteHelper helper = new SiteHelper();
             string code = "<InfoClass>16</InfoClass>";
             code += "<SID>" + sid + "</SID>";
             code += "<UserType>3</UserType>";
             code += "<UserInfo><UserName>" + SecurityElement.Escape(Uname) + "</UserName>";
             code += "<UserPwd>" + SecurityElement.Escape(Upwd) + "</UserPwd></UserInfo>";
             // Returns the server's reply unparsed; this method makes no login decision itself.
             string result = helper.Sendinfo(EvreTix.Components.SiteConfig.SiteOption.ServerApiUrl.Trim() + "?Method=Getinfo", code);
             return result;
         }
#endregion
        
    }
}

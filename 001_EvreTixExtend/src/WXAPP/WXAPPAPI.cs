/*
 * Wraps one mini-program app record for the WeChat API: it gets and caches the access token,
 * exchanges a login code for an openid, requests QR codes, sends template messages and creates
 * payment orders. Instances are built only through the Code_Get overloads. These search a shared
 * static list under a lock and, when nothing matches the APPID and Secret, create a wrapper, fetch
 * its token and register it. The token is stored on the M_WX_APPID model itself and renewed lazily
 * by AccessToken. CreatePayment asks UnifiedOrder for a prepay id, then signs the client-side
 * payment parameters with the merchant key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using EvreTix.BLL;
using EvreTix.BLL.Helper;
using EvreTix.BLL.WxPayAPI;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.Extend.WXAPP
{
    /// <summary>
    /// 不要轻易使用静态变量，会造成线程等待
    /// </summary>
    public class WXAPPAPI
    {
        /// <summary>
        /// Shared cache of wrappers, in which Code_Add keeps at most one entry per APPID. The Code_
        /// methods read and change it only while holding codeLock.
        /// </summary>
        public static List<WXAPPAPI> WXCodeList = new List<WXAPPAPI>();
        private static readonly object codeLock = new object();
        private static void Code_Add(WXAPPAPI apiMod)
        {
            // Records without APPID or Secret are dropped silently, so the lookups below can call
            // Equals on those fields of every entry they add.
            if (apiMod.AppId == null || string.IsNullOrEmpty(apiMod.AppId.APPID) || string.IsNullOrEmpty(apiMod.AppId.Secret)) { return; }
            lock (codeLock)
            {
                // An entry with the same APPID is replaced, so a wrapper with a changed Secret
                // takes over from the old one. This runs inside Code_Get's lock, and C# locks are
                // reentrant on the same thread, so the nested lock does not block.
                var dtApi = WXCodeList.FirstOrDefault((p) => p.AppId.APPID.Equals(apiMod.AppId.APPID));
                if (dtApi == null) { WXCodeList.Add(apiMod); }
                else
                {
                    WXCodeList.Remove(dtApi);
                    WXCodeList.Add(apiMod);
                }
            }
        }
        public static WXAPPAPI Code_Get()
        {
            // Uses the default app record of the given type and throws instead of returning null
            // when none is defined.
            M_WX_APPID appMod = new B_WX_APPID().GetDefault("小程序");
            if (appMod == null) { throw new Exception("你尚未定义默认小程序"); }
            return Code_Get(appMod);
        }
        public static WXAPPAPI Code_Get(int id)
        {
            M_WX_APPID appMod = new B_WX_APPID().SelReturnModel(id);
            if (appMod == null)
            {
                throw new Exception("参数错误AppID[" + id + "]不存在");
            }
            return Code_Get(appMod);
        }
        public static WXAPPAPI Code_Get(M_WX_APPID appMod)
        {
            // Returns null for an unsaved record (ID below 1) or for missing credentials, while
            // the two overloads above throw only when the record is not found.
            if (appMod == null || appMod.ID < 1) { return null; }
            if (string.IsNullOrEmpty(appMod.APPID) || string.IsNullOrEmpty(appMod.Secret)) { return null; }
            lock (codeLock)
            {
                // Matches on both APPID and Secret. A record whose Secret changed misses here and
                // gets a new wrapper, which then replaces the old one in Code_Add.
                var retAPI = WXCodeList.FirstOrDefault((p) => p.AppId.APPID.Equals(appMod.APPID) && p.AppId.Secret.Equals(appMod.Secret));
                if (retAPI == null)
                {
                    retAPI = new WXAPPAPI(appMod);
                    // Reading AccessToken forces a token request now, so bad credentials throw
                    // before the wrapper is cached.
                    var token = retAPI.AccessToken;
                    Code_Add(retAPI);
                }
                else if (retAPI.AppId.ID == 0)
                {
                    //数据库刷新过后ID会重新编号，因此需从列表中移除,然后重试
                    WXCodeList.Remove(retAPI);
                    // A cached wrapper whose model ID is 0 is removed and the lookup runs again.
                    // With the stale entry gone, the retry takes the creation branch above.
                    return Code_Get(appMod);
                }
                return retAPI;
            }
        }

        public EvreTix.Model.M_WX_APPID AppId { get; private set; }
        private WXAPPAPI(EvreTix.Model.M_WX_APPID appMod)
        {
            AppId = appMod;
        }
        /// <summary>
        /// Requests a new token when it is empty or older than 110 minutes. Example: with TokenDate
        /// at 10:00, a read at 11:51 is 111 minutes later and fetches a new token, while a read at
        /// 11:49 returns the cached one. Right after a fetch for an empty token, TokenDate is now,
        /// so the age check does not fetch again.
        /// </summary>
        public string AccessToken
        {
            get
            {
                if (string.IsNullOrEmpty(AppId.Token)) { GetToken(); }
                var useTime = AppId.TokenDate;
                if ((DateTime.Now - useTime).TotalMinutes > 110) { GetToken(); }
                return AppId.Token;
            }
        }
        #region 实际操作
        public void ErrorMsg(string result)
        {
            // Never returns normally. Four known errcodes map to specific messages, any other code
            // is reported with the raw response, and a response without errcode is thrown as it
            // stands.
            if (string.IsNullOrEmpty(result)) { throw new Exception("返回值为空"); }
            JObject res = JsonConvert.DeserializeObject<JObject>(result);
            if (res["errcode"] == null) { throw new Exception(result); }
            switch (res["errcode"].ToString())
            {
                case "40001":
                    throw new Exception("您的微信公众号[" + AppId.WxNo + "]是无效的!操作失败");
                case "48001":
                    throw new Exception("您的微信公众号[" + AppId.WxNo + "]未经过认证!操作失败");
                case "45028":
                    throw new Exception("群发失败!您的微信群发次数超过上限!");
                case "45009":
                    throw new Exception("您的微信公众号[" + AppId.WxNo + "]在执行该操作时超过使用次数上限!");
                default:
                    throw new Exception("操作失败!错误代码:" + result);
            }
        }
        public bool IsSuccess(string result)
        {
            bool Is_OK = false;
            if (string.IsNullOrEmpty(result)) { return Is_OK; }
            try
            {
                JObject jo = JsonConvert.DeserializeObject<JObject>(result);
                // Counts a response as successful when it has no errcode or errcode "0". Empty
                // text or JSON that cannot be parsed counts as failure instead of throwing.
                if ((jo["errcode"] == null) || (jo["errcode"].ToString().Equals("0"))) { Is_OK = true; }
            }
            catch { Is_OK = false; }
            return Is_OK;
        }
        /// <summary>
        /// 获取微信access_token
        /// </summary>
        /// <returns></returns>
        public string GetToken()
        {
            // Exchanges APPID and Secret for a token. On failure ErrorMsg throws, so Token and
            // TokenDate on the shared model change only on success.
            string result = APIHelper.GetWebResult(apiurl + "token?grant_type=client_credential&appid=" + AppId.APPID + "&secret=" + AppId.Secret, "GET");
            if (!IsSuccess(result)) { ErrorMsg(result); }
            JObject jo = JsonConvert.DeserializeObject<JObject>(result);
            AppId.Token = jo["access_token"].ToString();
            AppId.TokenDate = DateTime.Now;
            return AppId.Token;
        }
        public string GetOpenIdByCode(string code)
        {
            //https://api.weixin.qq.com/sns/jscode2session?appid=&secret=&js_code=JSCODE&grant_type=authorization_code'
            string result = APIHelper.GetWebResult("https://api.weixin.qq.com/sns/jscode2session?appid=" + AppId.APPID + "&secret=" + AppId.Secret + "&js_code=" + code + "&grant_type=authorization_code", "GET");
            // Only a substring test guards the parse. If the parsed object still lacks an openid
            // field, the ToString call fails and the catch rethrows with the raw response
            // attached.
            if (!result.Contains("openid")) { throw new Exception("未获取到opneid:" + result); }
            try { return ((JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result))["openid"].ToString(); }
            catch (Exception ex) { throw new Exception("U_GetOpenIDByCode|" + ex.Message + "|" + result); }
        }
        /// <summary>
        /// 获取小程序QrCode
        /// </summary>
        /// <param name="path">路径[必填]:pages/index/index?id=10</param>
        /// <returns></returns>
        public string GetQRCode(string path)
        {
            // Sends a JSON body holding only path and returns GetWebResult's output as it stands,
            // with no IsSuccess check.
            string parma = EvreTix.BLL.Helper.JsonHelper.AddVal(new string[] { "path" }, new string[] { path });
            return APIHelper.GetWebResult("https://api.weixin.qq.com/wxa/getwxacode?access_token=" + AccessToken, "POST", parma);
        }
        #endregion
        /// <summary>
        /// 发送预约成功提醒,FormId需客户端的Form组件才能使用
        /// </summary>
        /// <param name="touser">接收者openid</param>
        /// <param name="formId">客户端Form组件[获取]提交循环的表单标签Id</param>
        /// <param name="name">驾校名称</param>
        /// <param name="date">练车时间</param>
        /// <param name="remind">费用</param>
        /// <returns></returns>
        public string Tlp_SendTlpMsg(string touser, string formId, string name, string date, string remind)
        {
            // A missing openid or formId returns an empty string without calling the API, so
            // callers must read an empty result as not sent.
            if (string.IsNullOrEmpty(touser) || string.IsNullOrEmpty(formId)) { return ""; }
            const string template_id = "TEMPLATE_ID_BOOK_SUCCESS";
            string page = "/pages/user/lc/list";//点击之后跳转
            // keyword1 is a fixed label, and keyword2 to keyword4 take name, date and remind in
            // that order. page is the screen opened when the message is tapped.
            string data = "{\"touser\":\"" + touser + "\",\"template_id\":\"" + template_id + "\",\"page\":\"" + page + "\",\"form_id\":\"" + formId + "\",\"data\": { \"keyword1\": { \"value\": \"练车预约\"},\"keyword2\": { \"value\": \"" + name + "\"},\"keyword3\": { \"value\": \"" + date + "\"} ,\"keyword4\": { \"value\": \"" + remind + "\"} },\"emphasis_keyword\":\"\"}";
            string result = APIHelper.GetWebResult(apiurl + "message/wxopen/template/send?access_token=" + AccessToken, "POST", data);
            return result;
        }
        public string Tlp_BookCancel(string touser, string formId, string date, string remind)
        {
            if (string.IsNullOrEmpty(touser) || string.IsNullOrEmpty(formId)) { return ""; }
            const string template_id = "TEMPLATE_ID_BOOK_CANCEL";
            string page = "/pages/user/lc/list";
            // Same payload shape as Tlp_SendTlpMsg but with two keyword slots: date, then remind.
            string data = "{\"touser\":\"" + touser + "\",\"template_id\":\"" + template_id + "\",\"page\":\"" + page + "\",\"form_id\":\"" + formId + "\",\"data\": { \"keyword1\": { \"value\": \"" + date + "\"},\"keyword2\": { \"value\": \"" + remind + "\"}},\"emphasis_keyword\":\"\"}";
            string result = APIHelper.GetWebResult(apiurl + "message/wxopen/template/send?access_token=" + AccessToken, "POST", data);
            return result;
        }
        #region 支付相关
        /// <summary>
        /// Base address for the token and template-message calls. The code-exchange, QR code and
        /// unified-order requests use full addresses of their own.
        /// </summary>
        private readonly string apiurl = "https://api.weixin.qq.com/cgi-bin/";
        /// <summary>
        /// Used as nonce_str in the unified order and again inside the client-side signature, so
        /// both carry the same value.
        /// </summary>
        public string nonce = "5K8264ILTKCH16CQ2502SI8ZNMTM67VS";

        /// <summary>
        /// 获取时间戳 秒
        /// </summary>
        /// <returns></returns>
        public static string HP_GetTimeStamp()
        {
            //小程序处理为秒级,因此时间戳必须为10位.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        public string CreatePayment(M_LiteUser liteMod, double money)
        {
            // Only the openid is checked here, even for the APP trade type, which does not send
            // it.
            if (string.IsNullOrEmpty(liteMod.openid))
            {
                throw new Exception("用户未绑定微信");
            }
            B_Payment dal = new B_Payment();
            M_Payment payMod = new M_Payment();
            payMod.UserID = liteMod.userId;
            payMod.MoneyReal = money;
            // Amounts below 1 are raised to 1, so money 0.5 is charged as 1, which the overload
            // below turns into total_fee 100.
            if (payMod.MoneyReal < 1)
            {
                payMod.MoneyReal = 1;
            }
            payMod.PayNo = dal.CreatePayNo(); ;
            payMod.Remark = "wxpay";
            return CreatePayment(liteMod, payMod);
        }
        public string CreatePayment(M_LiteUser liteMod, M_Payment payMod)
        {
            string retStr = "", resxml = "", openid = liteMod.openid;
            M_WX_APPID appMod = AppId;
            if (string.IsNullOrEmpty(appMod.APPID)) { throw new Exception("未设置APPID"); }
            if (string.IsNullOrEmpty(appMod.Secret)) { throw new Exception("未指定Secret"); }
            if (string.IsNullOrEmpty(appMod.Pay_AccountID)) { throw new Exception("未设置商户号"); }
            if (string.IsNullOrEmpty(appMod.Pay_Key)) { throw new Exception("未设置支付Key"); }
            string notifyurl = SiteConfig.SiteInfo.SiteUrl + "/PayOnline/WxPayReturn";
            WxPayData wxData = new WxPayData(appMod.Pay_Key);
            wxData.SetValue("out_trade_no", payMod.PayNo);//商户订单号,一单一号
            wxData.SetValue("body", string.IsNullOrEmpty(payMod.Remark) ? "微信支付" : payMod.Remark);//显示标题
            // Converts to cents with rounding before the cast. 19.99 * 100 is 1998.9999… in double
            // and rounds to 1999, where a plain cast would give 1998.
            wxData.SetValue("total_fee", (int)Math.Round(payMod.MoneyReal * 100));//单位为分
            // The APP value of ZType sends trade_type APP without an openid. Any other value is
            // treated as JSAPI and sends the user's openid.
            if (appMod.ZType == "手机APP")
            {
                wxData.SetValue("trade_type", "APP");//交易类型
            }
            else
            {
                wxData.SetValue("trade_type", "JSAPI");//交易类型
                wxData.SetValue("openid", openid);//小程序支付必填
            }
            wxData.SetValue("notify_url", notifyurl);//必填
            wxData.SetValue("product_id", "123");
            wxData.SetValue("nonce_str", nonce);//随机字符串
            wxData.PayKey = appMod.Pay_Key;
            // Any failure in the order request, the XML parse or the signing is rethrown as a
            // plain Exception, with the raw response XML appended after "||". That part is empty
            // if the request itself failed.
            try
            {
                resxml = UnifiedOrder(wxData, appMod, 20);
                WxPayData result = new WxPayData(appMod.Pay_Key);
                result.FromXml(resxml);//str为回调的xml格式字符串
                // A response without prepay_id fails here and ends up in the catch below.
                string prepay_id = result.GetValue("prepay_id").ToString();
                // The same timestamp goes into both the signature and the returned JSON, so it is
                // read once.
                string timestamp = WxAPI.HP_GetTimeStamp();
                if (appMod.ZType == "手机APP")
                {
                    // APP clients get a signature over appid, noncestr, package, partnerid,
                    // prepayid and timestamp in that alphabetical order, with the pay key appended
                    // and the MD5 upper-cased.
                    string rs = StringHelper.MD5($"appid={appMod.APPID}&noncestr={nonce}&package=Sign=WXPay&partnerid={appMod.Pay_AccountID}&prepayid={prepay_id}&timestamp={timestamp}&key={appMod.Pay_Key}").ToUpper();
                    retStr = JsonHelper.GetJson(new string[] { "appid", "partnerid", "prepayid", "nonceStr", "timeStamp", "signType", "paySign" }, new string[] { appMod.APPID, appMod.Pay_AccountID, prepay_id, nonce, timestamp, "MD5", rs });
                }
                else
                {
                    // JSAPI clients get the package string "prepay_id=" plus the id, and a
                    // signature over appId, nonceStr, package, signType and timeStamp in
                    // alphabetical order, with the key appended.
                    string sign = StringHelper.MD5("appId=" + appMod.APPID + "&nonceStr=" + nonce + "&package=prepay_id=" + prepay_id + "&signType=MD5&timeStamp=" + timestamp + "&key=" + appMod.Pay_Key).ToUpper();
                    retStr = JsonHelper.GetJson(new string[] { "timeStamp", "nonceStr", "package", "signType", "paySign" }, new string[] { timestamp, nonce, "prepay_id=" + prepay_id, "MD5", sign });
                }
            }
            catch (Exception ex) { throw new Exception(ex.Message + "||" + resxml); }

            return retStr;
        }
        /// <summary>
        /// 获取预支付订单
        /// </summary>
        /// <param name="inputObj"></param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        public string UnifiedOrder(WxPayData inputObj, M_WX_APPID appMod, int timeOut = 20)
        {
            // Checks the required fields in order and throws on the first one missing. Missing
            // notify_url and missing PayKey raise a plain Exception rather than WxPayException.
            string url = "https://api.mch.weixin.qq.com/pay/unifiedorder";
            //检测必填参数
            if (!inputObj.IsSet("out_trade_no"))
            {
                throw new WxPayException("缺少统一支付接口必填参数out_trade_no！");
            }
            else if (!inputObj.IsSet("body") || string.IsNullOrEmpty(inputObj.GetValue("body").ToString()))
            {
                throw new WxPayException("缺少统一支付接口必填参数body或body的值为空!");
            }
            else if (!inputObj.IsSet("total_fee"))
            {
                throw new WxPayException("缺少统一支付接口必填参数total_fee！");
            }
            else if (!inputObj.IsSet("trade_type"))
            {
                throw new WxPayException("缺少统一支付接口必填参数trade_type！");
            }
            else if (!inputObj.IsSet("notify_url")) { throw new Exception("未指定异步回调notify_url"); }
            //关联参数
            if (string.IsNullOrEmpty(inputObj.PayKey))//微信小程序
            {
                throw new Exception("未指定PayKey");
            }
            // appid is taken from Pay_APPID, not APPID, so the record's payment app ID must be
            // filled in as well.
            inputObj.SetValue("appid", appMod.Pay_APPID);//公众账号ID
            inputObj.SetValue("mch_id", appMod.Pay_AccountID);//商户号
            inputObj.SetValue("spbill_create_ip", "");//终端ip 
            // nonce_str is filled in only when the caller left it unset.
            if (!inputObj.IsSet("nonce_str")) { inputObj.SetValue("nonce_str", nonce); }
            //签名
            inputObj.SetValue("sign", inputObj.MakeSign());
            // The signature covers every field set above, so any new field must be added before
            // the signing line. ToXml then serializes the signed set.
            string xml = inputObj.ToXml();
            // Returns the raw XML. Success is judged by the caller when it parses the result.
            string response = HttpService.Post(xml, url, false, timeOut, appMod);
            return response;
        }

        /// <summary>
        /// 发送请求并将返回的图片保存到文件
        /// </summary>
        /// <param name="postUrl"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static CommonReturn PostReturnImgBuffer(string postUrl, string postData, string savePath, string saveName)
        {
            // Posts UTF-8 form data and saves the whole response body as a file through
            // SafeC.SaveFile. Any exception becomes a failed CommonReturn instead of propagating.
            Stream outstream = null;
            byte[] data = Encoding.UTF8.GetBytes(postData);
            try
            {
                HttpWebRequest req = WebRequest.Create(postUrl) as HttpWebRequest;
                CookieContainer cookieContainer = new CookieContainer();
                req.CookieContainer = cookieContainer;
                req.AllowAutoRedirect = true;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = data.Length;
                Stream outstreams = req.GetRequestStream();
                outstreams.Write(data, 0, data.Length);
                outstreams.Close();
                //发送请求并获取相应回应数据
                req.Timeout = 1000 * 120;
                HttpWebResponse response = req.GetResponse() as HttpWebResponse;
                outstream = response.GetResponseStream();
                return CommonReturn.Success(Safe.SafeC.SaveFile(savePath, saveName, StreamToBytes(outstream)));
            }
            catch (Exception ex) { return CommonReturn.Failed(ex.Message); }
        }
        private static byte[] StreamToBytes(Stream stream)
        {
            List<byte> bytes = new List<byte>();
            // Reads one byte at a time until -1 marks the end of the stream, so an empty stream
            // gives an empty array.
            int temp = stream.ReadByte();
            while (temp != -1)
            {
                bytes.Add((byte)temp);
                temp = stream.ReadByte();
            }
            return bytes.ToArray();
        }

        #endregion
    }
}

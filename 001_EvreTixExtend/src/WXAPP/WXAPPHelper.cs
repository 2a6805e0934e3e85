/*
 * Takes a file from a mini-program upload form post. A missing, empty or disallowed file is
 * rejected; otherwise the file is saved under a date-named upload folder with a time-plus-random
 * name and the result is returned as JSON text.
 */
using Microsoft.AspNetCore.Http;
using System;
using EvreTix.BLL;
using EvreTix.BLL.API;
using EvreTix.BLL.Helper;
using EvreTix.Common;
using EvreTix.Safe;

namespace EvreTix.Extend.WXAPP
{
    public  class WXAPPHelper
    {
        /// <summary>
        /// 上传文件接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string UploadFiles(HttpContext ctx)
        {
            M_APIResult res = new M_APIResult(M_APIResult.Failed);
            IFormFile file = ctx.Request.Form.Files["file"];
            if (file == null || file.Length < 1) { throw new Exception("未指定需上传的文件"); }
            if (SafeSC.FileNameCheck(new string[] { file.FileName })) { throw new Exception("不允许上传该后缀名的文件"); }
            //------------------------------
            string fileDir = ZLHelper.GetUploadDir_System("wxapp", "images", "yyyyMMdd");
            // Every upload is named with a .png extension whatever its original type: the current
            // HHmmss time, then GetRandomString's output.
            string fileName = DateTime.Now.ToString("HHmmss") + function.GetRandomString(6, 2) + ".png";
            res.retcode = M_APIResult.Success;
            res.result = SafeC.SaveFile(fileDir, fileName, file.OpenReadStream(), (int)file.Length);
            // With type=weui the caller gets result, message and data.url holding the
            // site-prefixed address. Otherwise it gets M_APIResult's own text.
            if (ctx.Request.Query["type"] == "weui")
            {
                string purl = WXAppData.H_ImageUrl(res.result);
                //result/message/data.url
                return "{\"result\":\"" + (res.retcode == 1 ? 1 : 0) + "\",\"message\":\"" + res.retmsg + "\",\"data\": {\"url\": \"" + purl + "\"}}";
            }
            return res.ToString();
        }
    }
}

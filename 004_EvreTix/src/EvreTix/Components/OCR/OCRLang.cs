/*
 * Lists OCR languages, each pairing a language code in Description with a display label in
 * Display; numeric values run from 0 to 5.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using EvreTix.BLL.Helper;

namespace EvreTix.Components.OCR
{
    public enum OCRLang
    {
        /// <summary>
        /// 将简体识别语言定义为最高
        /// </summary>
        [Description("chi_sim"), Display("中文简体")]
        zh_CN = 0,
        [Description("eng"), Display("英文")]
        en_US = 1,
        /// <summary>
        /// zh_HK and zh_TW share the chi_tra code and differ only in label and value.
        /// </summary>
        [Description("chi_tra"), Display("中文繁体(香港)")]
        zh_HK = 2,
        [Description("chi_tra"), Display("中文繁体(台湾)")]
        zh_TW = 3,
        [Description("jpn"), Display("日语")]
        ja_JP = 4,
        [Description("kor"), Display("韩文")]
        ko_KR = 5
    }
}

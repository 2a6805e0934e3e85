/*
 * Groups twelve string values for one trade account in auto-implemented properties. Unlike the
 * other model classes, it has no constructor arguments, no name list and no [Serializable]
 * attribute, and every property starts as null.
 */
namespace EvreTix.Model
{
    public class M_GM_User
    {
        public string tradeName { get; set; }
        public string password { get; set; }
        public string tradeBank { get; set; }
        public string bankFullName { get; set; }
        public string bankAccount { get; set; }
        public string E_Mail { get; set; }
        public string tradeGName { get; set; }
        public string Website_address { get; set; }
        public string TrueName { get; set; }
        public string IDCardNO { get; set; }
        public string phone { get; set; }
        public string QQNum { get; set; }
    }
}

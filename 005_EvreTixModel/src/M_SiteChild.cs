/*
 * Holds one site record with an id, number, name, person name, phone, address and state, using
 * auto-properties, and is serializable. Both constructors set every property, and SiteChildList
 * returns the seven property names in the constructor's parameter order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_SiteChild:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_SiteChild
    {
        public int S_ID { get; set; }//站点ID
        public string SiteNum { get; set; }//站点编号
        public string SiteName { get; set; }//站点名称
        public string Pname { get; set; }//站点负责人
        public string tel { get; set; }
        public string SiteAdd { get; set; }//地址
        public int states { get; set; }
        /// <summary>
        /// Sets the five strings to empty so that none is null after default construction; S_ID and
        /// states stay zero.
        /// </summary>
        public M_SiteChild()
        {
            SiteNum = string.Empty; SiteName = string.Empty; Pname = string.Empty; tel = string.Empty; SiteAdd = string.Empty;
        }
        /// <summary>
        /// The parameter names match the properties, so the this. prefix is needed to assign the
        /// properties rather than the parameters themselves.
        /// </summary>
        public M_SiteChild(int S_ID, string SiteNum, string SiteName, string Pname, string tel, string SiteAdd, int states)
        {
            this.S_ID = S_ID;
            this.SiteNum = SiteNum;
            this.SiteName = SiteName;
            this.Pname = Pname;
            this.tel = tel;
            this.SiteAdd = SiteAdd;
            this.states = states;
        }
        public string[] SiteChildList()
        {
            string[] siteChild ={ "S_ID", "SiteNum", "SiteName", "Pname", "tel", "SiteAdd", "states" };
            return siteChild;
        }
    }
}

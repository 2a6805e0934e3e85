/*
 * Builds an XML fragment that describes models together with their fields. OutModel resolves the
 * model ID through a union-info lookup and loads the model rows as a DataSet. For each row it
 * fetches the field rows and renames Table elements to Model and ModelField, nesting the fields
 * inside their model's element. Models with no field rows are left out. The fragments are joined
 * with no enclosing root element, and an empty string comes back when nothing qualifies.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Security.Policy;

namespace EvreTix.BLL.SiteServer
{
    public class SiteModel
    {
        private B_Model bm = new B_Model();
        private B_ModelField bf = new B_ModelField();
        EvreTix.BLL.B_UnionInfo bu = new EvreTix.BLL.B_UnionInfo();

        public string OutModel(int Modeid)
        {
            int mID = 0;
            EvreTix.Model.M_UnionInfo info = bu.GetMainNodeID(Modeid, 3, 0);//获取模型ID
            // A union record is found when U_ID is above 0; its ChildID then replaces the given
            // ID. Otherwise the given ID is queried directly.
            if (info.U_ID > 0)
            {
                mID = info.ChildID;
            }
            else
            {
                mID = Modeid;
            }
            DataSet ds = bm.GetProModelS(mID.ToString());

            System.Xml.XmlDocument xmlO = new System.Xml.XmlDocument();

            xmlO.LoadXml(ds.GetXml());
            XmlNodeList nodeList = xmlO.SelectNodes("//Table");
            StringBuilder strSB = new StringBuilder();
            foreach (XmlNode node in nodeList)
            {
                // The "//" path searches the whole document, not only this row, so the check
                // passes whenever any ModelID element exists anywhere.
                XmlNode id = node.SelectSingleNode("//ModelID");
                if (id != null)
                {
                    // The row's first child element supplies the ID for the field query, so the
                    // column order of the model query matters here.
                    DataSet dsFields = bf.GetProModelFieldS(node.FirstChild.InnerText);

                    System.Xml.XmlDocument xmlD = new System.Xml.XmlDocument();
                    xmlD.LoadXml(dsFields.GetXml());

                    XmlNodeList nodeLs = xmlD.SelectNodes("//Table");

                    if (nodeLs.Count > 0)
                    {
                        StringBuilder sbf = new StringBuilder();
                        foreach (XmlNode nd in nodeLs)
                        {
                            sbf.Append(nd.OuterXml.Replace("<Table>", "<ModelField>").Replace("</Table>", "</ModelField>"));
                        }
                        // The model's closing tag is replaced by the field elements plus
                        // "</Model>", so the fields become the last children of each Model
                        // element.
                        strSB.Append(node.OuterXml.Replace("<Table>", "<Model>").Replace("</Table>", sbf.ToString() + "</Model>"));
                        sbf.Remove(0, sbf.Length);
                    }
                }

            }
            return strSB.ToString();
        }
    }
}

/*
 * Keeps per-node site settings in the Config/NodeSite.xml file: each Node element under a
 * NodeSites element is keyed by nid and st attributes and holds setting elements plus any number
 * of Model elements keyed by a mid attribute. Each public method loads a fresh XmlDocument through
 * loadConfigDoc and finds Nodes with XPath built from its integer arguments; when it changes
 * something, it writes the whole document back through saveConfigDoc. loadConfigDoc must run first
 * in each method because it sets docName, the path that saveConfigDoc later overwrites. Failures
 * come back as an empty result or false rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;

using EvreTix.Model;

namespace EvreTix.Common
{
    public class NodeSiteXml
    {
        /// <summary>
        /// Full path of the settings file. Every loadConfigDoc call sets it, and the writing
        /// methods read it when they save, so it always holds the path from the most recent load
        /// made through this object.
        /// </summary>
        public string docName=String.Empty;

        /// <summary>
        /// Holds the NodeSites element when a new Node is appended; only addnodeSite and
        /// addM_NodeSite write and read it.
        /// </summary>
        private XmlNode node;
        /// <summary>
        /// Fills the caller's XmlDocument in place and returns the same object, so callers can
        /// ignore the return value. Inside a web request the path is resolved from the application
        /// root with Server.MapPath; otherwise it is joined to the AppDomain base directory. Either
        /// way the file is Config/NodeSite.xml.
        /// </summary>
        private XmlDocument loadConfigDoc(XmlDocument cfgDoc)
        {
            HttpContext context = HttpContext.Current;
            if (context != null)
            {

                docName = context.Server.MapPath("~/Config/NodeSite.xml");

            }
            else
            {

                docName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config/NodeSite.xml");
            }



            try
            {
                // Setting XmlResolver to null stops Load from fetching external resources, such as
                // a DTD named in the file.
                cfgDoc.XmlResolver = null;
                cfgDoc.Load(docName);

            }
            catch (Exception)
            {
                // On any load failure a script alert is written to the current response and the
                // document stays empty, so later lookups find nothing. GetNodeSite then returns an
                // empty object, ExistNodeSite and addModel return false, the remove methods return
                // true without saving, and the methods that append to NodeSites fail because that
                // element is missing.
                HttpContext.Current.Response.Write("<script>alert('读文件时错误,请检查文件是否存在!')</script>");
            }

            return cfgDoc;
        }

        public M_NodeSite GetNodeSite(int NodeID)
        {
            try
            {
                M_NodeSite mnode = new M_NodeSite();
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "']");
                if (mn != null)
                {

                    // Each setting is read from its element's first child. An empty element has no
                    // first child, so reading it throws and the catch returns a fresh M_NodeSite,
                    // discarding the values already read.
                    foreach (XmlNode n2 in mn)
                    {
                        switch (n2.Name)
                        {
                            case "NodeID":
                                mnode.NodeID = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "NodeName":
                                mnode.NodeName = n2.FirstChild.Value;
                                break;
                            case "limit":
                                mnode.limit = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "SiteType":
                                mnode.SiteType = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "SiteID":
                                mnode.SiteID = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "ReadOnly":
                                mnode.ReadOnly = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "ArticleSite":
                                mnode.ArticleSite = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "Model":
                                // A Model element without children is skipped instead of producing
                                // an empty M_SiteModel.
                                if (n2.HasChildNodes == true)
                                {
                                    M_SiteModel msm = new M_SiteModel();
                                    foreach (XmlNode n3 in n2)
                                    {
                                        switch (n3.Name)
                                        {
                                            // The element name is ModeID, which is what addModel
                                            // and addSiteMode write.
                                            case "ModeID":
                                                msm.ModeID = DataConverter.CLng(n3.FirstChild.Value);
                                                break;
                                            case "ModelName":
                                                msm.ModelName = n3.FirstChild.Value;
                                                break;
                                            case "TableName":
                                                msm.TableName = n3.FirstChild.Value;
                                                break;
                                            case "ModelType":
                                                msm.ModelType = DataConverter.CLng(n3.FirstChild.Value);
                                                break;
                                        }
                                    }
                                    mnode.Models.Add(msm);
                                }
                                break;
                        }
                    }
                }
                // Also reached when no Node matches, so a default M_NodeSite means either "not
                // found" or "failed".
                return mnode;
            }
            catch
            {
                return new M_NodeSite();
            }
        }
        public M_NodeSite GetNodeSite(int NodeID, int st)
        {

            try { 
                M_NodeSite mnode = new M_NodeSite();
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + st + "']");
                if (mn != null)
                {

                    foreach (XmlNode n2 in mn)
                    {
                        switch (n2.Name)
                        {
                            case "NodeID":
                                mnode.NodeID = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "NodeName":
                                mnode.NodeName = n2.FirstChild.Value;
                                break;
                            case "limit":
                                mnode.limit = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "SiteType":
                                mnode.SiteType = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "SiteID":
                                mnode.SiteID = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "ReadOnly":
                                mnode.ReadOnly = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "ArticleSite":
                                mnode.ArticleSite = DataConverter.CLng(n2.FirstChild.Value);
                                break;
                            case "Model":
                                if (n2.HasChildNodes == true)
                                {
                                    M_SiteModel msm = new M_SiteModel();
                                    foreach (XmlNode n3 in n2)
                                    {
                                        switch (n3.Name)
                                        {
                                            case "ModeID":
                                                msm.ModeID = DataConverter.CLng(n3.FirstChild.Value);
                                                break;
                                            case "ModelName":
                                                msm.ModelName = n3.FirstChild.Value;
                                                break;
                                            case "TableName":
                                                msm.TableName = n3.FirstChild.Value;
                                                break;
                                            case "ModelType":
                                                msm.ModelType = DataConverter.CLng(n3.FirstChild.Value);
                                                break;
                                        }
                                    }
                                    mnode.Models.Add(msm);
                                }
                                break;
                        }
                    }
                }
                return mnode;
            }
            catch
            {
                 return new M_NodeSite();
            }
        }

        /// <summary>
        /// 添加一个模型
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        /// 
        public bool addModel(M_ModelInfo mm ,int NodeID)
        {
            // Appends a Model to the first Node with this nid, whatever its st, and saves. Returns
            // false when no such Node exists or any step throws. There is no check for an existing
            // Model with the same mid, so repeating the call adds a second one.
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "']");
                if (mn == null)
                {
                    return false;
                }
                XmlElement s_Model = cfgDoc.CreateElement("Model");
                // The mid attribute holds the same value as the ModeID child. The remove-by-mid
                // overload and the update logic in addM_NodeSite match Models on this attribute.
                s_Model.SetAttribute("mid", mm.ModelID.ToString());
                // The Model is attached before its children are built. The file is saved only
                // after every step succeeds, so a failure part way, such as a null ModelName,
                // leaves the file unchanged.
                mn.AppendChild(s_Model);

                XmlElement s_ModeID = cfgDoc.CreateElement("ModeID");
                s_ModeID.InnerText = mm.ModelID.ToString();
                s_Model.AppendChild(s_ModeID);

                XmlElement s_ModelName = cfgDoc.CreateElement("ModelName");
                s_ModelName.InnerText = mm.ModelName.ToString();
                s_Model.AppendChild(s_ModelName);

                XmlElement s_TableName = cfgDoc.CreateElement("TableName");
                s_TableName.InnerText = mm.TableName.ToString();
                s_Model.AppendChild(s_TableName);


                XmlElement s_ModelType = cfgDoc.CreateElement("ModelType");
                s_ModelType.InnerText = mm.ModelType.ToString();
                s_Model.AppendChild(s_ModelType);

                // docName still holds the path set by loadConfigDoc at the start of this call, so
                // the file is written back to where it was read.
                saveConfigDoc(cfgDoc, docName);
                return true;
            }
            catch
            {
                return false;
            }
        }





        /// <summary>
        /// Same as the two-argument overload, but it targets the Node that matches both nid and st.
        /// </summary>
        public bool addModel(M_ModelInfo mm, int NodeID, int st)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + st + "']");
                if (mn == null)
                {
                    return false;
                }
                XmlElement s_Model = cfgDoc.CreateElement("Model");
                s_Model.SetAttribute("mid", mm.ModelID.ToString());
                mn.AppendChild(s_Model);

                XmlElement s_ModeID = cfgDoc.CreateElement("ModeID");
                s_ModeID.InnerText = mm.ModelID.ToString();
                s_Model.AppendChild(s_ModeID);

                XmlElement s_ModelName = cfgDoc.CreateElement("ModelName");
                s_ModelName.InnerText = mm.ModelName.ToString();
                s_Model.AppendChild(s_ModelName);

                XmlElement s_TableName = cfgDoc.CreateElement("TableName");
                s_TableName.InnerText = mm.TableName.ToString();
                s_Model.AppendChild(s_TableName);


                XmlElement s_ModelType = cfgDoc.CreateElement("ModelType");
                s_ModelType.InnerText = mm.ModelType.ToString();
                s_Model.AppendChild(s_ModelType);

                saveConfigDoc(cfgDoc, docName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every Model under every Node with this nid, whatever the st. Each Model is
        /// removed through its own parent, so Models under different Nodes are all handled. Returns
        /// true when nothing matches and writes the file only when at least one Model was removed.
        /// </summary>
        public bool reMoveModel(int NodeID)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNodeList nl = cfgDoc.SelectNodes("//Node[@nid='" + NodeID + "']/Model");
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "']");
                if (nl.Count > 0)
                {
                    foreach (XmlNode n in nl)
                    {
                        n.ParentNode.RemoveChild(n);
                    }

                    saveConfigDoc(cfgDoc, docName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the Models of the Node that matches nid and st. Removal goes through the first
        /// matching Node, which works while only one Node carries each nid/st pair; addnodeSite and
        /// addM_NodeSite insert a Node only when none matches. If a Model sits under a second
        /// matching Node, RemoveChild throws and false is returned without saving.
        /// </summary>
        public bool reMoveModel(int NodeID, int st)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNodeList nl = cfgDoc.SelectNodes("//Node[@nid='" + NodeID + "'][@st='" + st + "']/Model");
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + st + "']");
                if (nl.Count > 0)
                {
                    foreach (XmlNode n in nl)
                    {
                        mn.RemoveChild(n);
                    }

                    saveConfigDoc(cfgDoc, docName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool reMoveModel(int NodeID, int st, int mid)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNodeList nl = cfgDoc.SelectNodes("//Node[@nid='" + NodeID + "'][@st='" + st + "']/Model[@mid='" + mid + "']");
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + st + "']");
                if (nl.Count > 0)
                {
                    foreach (XmlNode n in nl)
                    {
                        mn.RemoveChild(n);
                    }

                    saveConfigDoc(cfgDoc, docName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        

        /// <summary>
        /// Removes the Node matching nid and st from the first NodeSites element and saves; it also
        /// returns true when no Node matches. RemoveChild requires the Node to be a direct child of
        /// NodeSites; otherwise it throws and false is returned.
        /// </summary>
        public bool reMoveNodeSite(int NodeID,int st)
        {
         
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + st + "']");
                XmlNode n=cfgDoc.SelectSingleNode("//NodeSites");
                if (mn != null)
                {

                    n.RemoveChild(mn);
                    saveConfigDoc(cfgDoc, docName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// True when at least one Node has this nid, regardless of st. A file that cannot be loaded
        /// counts as having no Nodes and also gives false.
        /// </summary>
        public bool ExistNodeSite(int NodeID)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "']");
                if (mn == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Like the one-argument overload, but both nid and st must match.
        /// </summary>
        public bool ExistNodeSite(int NodeID,int st)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mn = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='"+st+"']");
                if (mn == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// 添加一个栏目
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="NodeName"></param>
        /// <param name="ReadOnly"></param>
        /// <param name="ArticleSite"></param>
        /// <param name="limit"></param>
        /// <param name="SiteType"></param>
        /// <param name="SiteID"></param>
        /// <returns></returns>
        /// 
        public bool addnodeSite(int NodeID, string NodeName, int ReadOnly, int ArticleSite, int limit, int SiteType, int SiteID)
        {
            // Inserts or updates one Node keyed by NodeID and SiteType, where SiteType becomes the
            // st attribute, and saves in both cases. The Node's existing Models are left
            // untouched.
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mte = cfgDoc.SelectSingleNode("//Node[@nid='" + NodeID + "'][@st='" + SiteType + "']");
                if (mte == null)
                {
                    // A new Node gets the nid and st attributes that every lookup in this class
                    // uses, followed by one child element per setting in a fixed order.
                    XmlElement s_node = cfgDoc.CreateElement("Node");
                    s_node.SetAttribute("nid", NodeID.ToString());
                    s_node.SetAttribute("st", SiteType.ToString());

                    XmlElement s_NodeID = cfgDoc.CreateElement("NodeID");
                    s_NodeID.InnerText = NodeID.ToString();
                    s_node.AppendChild(s_NodeID);

                    XmlElement s_NodeName = cfgDoc.CreateElement("NodeName");
                    s_NodeName.InnerText = NodeName.ToString();
                    s_node.AppendChild(s_NodeName);

                    XmlElement s_limit = cfgDoc.CreateElement("limit");
                    s_limit.InnerText = limit.ToString();
                    s_node.AppendChild(s_limit);

                    XmlElement s_sType = cfgDoc.CreateElement("SiteType");
                    s_sType.InnerText = SiteType.ToString();
                    s_node.AppendChild(s_sType);

                    XmlElement s_SiteID = cfgDoc.CreateElement("SiteID");
                    s_SiteID.InnerText = SiteID.ToString();
                    s_node.AppendChild(s_SiteID);

                    XmlElement s_ReadOnly = cfgDoc.CreateElement("ReadOnly");
                    s_ReadOnly.InnerText = ReadOnly.ToString();
                    s_node.AppendChild(s_ReadOnly);

                    XmlElement s_ArticleSite = cfgDoc.CreateElement("ArticleSite");
                    s_ArticleSite.InnerText = ArticleSite.ToString();
                    s_node.AppendChild(s_ArticleSite);

                    // The Node is appended to the first NodeSites element. If the file has none,
                    // node is null, the append throws, and false is returned without saving.
                    this.node = cfgDoc.SelectSingleNode("//NodeSites");
                    node.AppendChild(s_node);
                }
                else
                {
                    // On update, only setting elements already present are rewritten; a missing
                    // element is not added. An element with no text has no FirstChild, which
                    // throws and returns false before anything is saved.
                    XmlNodeList meteList = mte.ChildNodes;
                    foreach (XmlNode meteNode in meteList)
                    {
                        switch (meteNode.Name)
                        {
                            case "NodeID":
                                meteNode.FirstChild.Value = NodeID.ToString();
                                break;
                            case "NodeName":
                                meteNode.FirstChild.Value = NodeName.ToString();
                                break;
                            case "limit":
                                meteNode.FirstChild.Value = limit.ToString();
                                break;
                            case "SiteType":
                                // SiteType is part of the lookup key, so this writes back the
                                // value it already holds, and the st attribute stays in step.
                                meteNode.FirstChild.Value = SiteType.ToString();
                                break;
                            case "SiteID":
                                meteNode.FirstChild.Value = SiteID.ToString();
                                break;
                            case "ReadOnly":
                                meteNode.FirstChild.Value = ReadOnly.ToString();
                                break;
                            case "ArticleSite":
                                meteNode.FirstChild.Value = ArticleSite.ToString();
                                break;
                        }

                    }

                }
                saveConfigDoc(cfgDoc, docName);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Upserts from a whole M_NodeSite, keyed by NodeID and SiteType like addnodeSite, and also
        /// brings the Node's Models in line with mn.Models. A new Node gets one Model per entry
        /// through addSiteMode; an existing Node is reconciled in the Model case below.
        /// </summary>
        public bool addM_NodeSite(M_NodeSite mn)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                loadConfigDoc(cfgDoc);
                XmlNode mte = cfgDoc.SelectSingleNode("//Node[@nid='" + mn.NodeID + "'][@st='" + mn.SiteType + "']");
                if (mte == null)
                {
                    XmlElement s_node = cfgDoc.CreateElement("Node");
                    s_node.SetAttribute("nid", mn.NodeID.ToString());
                    s_node.SetAttribute("st", mn.SiteType.ToString());

                    XmlElement s_NodeID = cfgDoc.CreateElement("NodeID");
                    s_NodeID.InnerText = mn.NodeID.ToString();
                    s_node.AppendChild(s_NodeID);

                    XmlElement s_NodeName = cfgDoc.CreateElement("NodeName");
                    s_NodeName.InnerText = mn.NodeName.ToString();
                    s_node.AppendChild(s_NodeName);

                    XmlElement s_limit = cfgDoc.CreateElement("limit");
                    s_limit.InnerText = mn.limit.ToString();
                    s_node.AppendChild(s_limit);

                    XmlElement s_sType = cfgDoc.CreateElement("SiteType");
                    s_sType.InnerText = mn.SiteType.ToString();
                    s_node.AppendChild(s_sType);

                    XmlElement s_SiteID = cfgDoc.CreateElement("SiteID");
                    s_SiteID.InnerText = mn.SiteID.ToString();
                    s_node.AppendChild(s_SiteID);

                    XmlElement s_ReadOnly = cfgDoc.CreateElement("ReadOnly");
                    s_ReadOnly.InnerText = mn.ReadOnly.ToString();
                    s_node.AppendChild(s_ReadOnly);

                    XmlElement s_ArticleSite = cfgDoc.CreateElement("ArticleSite");
                    s_ArticleSite.InnerText = mn.ArticleSite.ToString();
                    s_node.AppendChild(s_ArticleSite);

                    // Entries are not checked for duplicates, so the same ModeID listed twice in
                    // mn.Models becomes two Model elements.
                    if (mn.Models.Count > 0)
                    {
                        foreach (M_SiteModel mm in mn.Models)
                        {
                            // addSiteMode appends to s_node in place and returns that same
                            // element, so s_node still refers to the same Node after the
                            // assignment.
                            s_node = addSiteMode(mm, s_node);
                        }
                    }

                    


                    this.node = cfgDoc.SelectSingleNode("//NodeSites");
                    node.AppendChild(s_node);
                }
                else
                {
                    XmlNodeList meteList = mte.ChildNodes;
                    // ChildNodes is a live list, so deleting a Model while the foreach walks it
                    // would disturb the walk; removals are collected here instead.
                    List<XmlNode> removeList = new List<XmlNode>();
                    foreach (XmlNode meteNode in meteList)
                    {
                        switch (meteNode.Name)
                        {
                            case "NodeID":
                                meteNode.FirstChild.Value = mn.NodeID.ToString();
                                break;
                            case "NodeName":
                                meteNode.FirstChild.Value = mn.NodeName.ToString();
                                break;
                            case "limit":
                                meteNode.FirstChild.Value = mn.limit.ToString();
                                break;
                            case "SiteType":
                                meteNode.FirstChild.Value = mn.SiteType.ToString();
                                break;
                            case "SiteID":
                                meteNode.FirstChild.Value = mn.SiteID.ToString();
                                break;
                            case "ReadOnly":
                                meteNode.FirstChild.Value = mn.ReadOnly.ToString();
                                break;
                            case "ArticleSite":
                                meteNode.FirstChild.Value = mn.ArticleSite.ToString();
                                break;
                            // An existing Model is kept and rewritten when some incoming model has
                            // the same ModeID, and dropped otherwise. Incoming models with no
                            // stored counterpart are not added on this path. Example: stored mids
                            // 3 and 7, incoming ModeIDs 7 and 9 give Model 7 updated, Model 3
                            // removed, and nothing created for 9.
                            case "Model":
                                if (mn.Models.Count > 0)
                                {
                                    bool isExistChild = false;
                                    // The mid is read from the Model's first attribute, which is
                                    // the only attribute the add methods here write.
                                    int mid = DataConverter.CLng(meteNode.Attributes[0].Value);
                                    foreach (M_SiteModel msm in mn.Models)
                                    {
                                        if (mid == msm.ModeID)
                                        {
                                            isExistChild = true;
                                            XmlNodeList smList = meteNode.ChildNodes;
                                            foreach (XmlNode sm in smList)
                                            {
                                                switch (sm.Name)
                                                {
                                                    case "ModeID":
                                                        sm.FirstChild.Value = msm.ModeID.ToString();
                                                        break;
                                                    case "ModelName":
                                                        sm.FirstChild.Value = msm.ModelName.ToString();
                                                        break;
                                                    case "TableName":
                                                        sm.FirstChild.Value = msm.TableName.ToString();
                                                        break;
                                                    case "ModelType":
                                                        sm.FirstChild.Value = msm.ModelType.ToString();
                                                        break;

                                                }
                                            }
                                        }
                                    }
                                    if (isExistChild == false)
                                    {
                                        // The Model is removed from cfgDoc once the loop over the
                                        // children has finished.
                                        removeList.Add(meteNode);
                                    }
                                }
                                else
                                {
                                    // With an empty mn.Models every stored Model is queued, so
                                    // saving an M_NodeSite with no models strips the Node of all
                                    // its Models.
                                    removeList.Add(meteNode);
                                }
                                break;
                        }

                    }
                    foreach (XmlNode rn in removeList)
                    {
                        // Each queued Model is a direct child of mte, so removing it through mte
                        // succeeds.
                        mte.RemoveChild(rn);
                    }

                }

               
                // Both branches reach this save. An exception anywhere earlier skips it and leaves
                // the file as it was.
                saveConfigDoc(cfgDoc, docName);


                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 给栏目添加模型(biaoqian方法)
        /// </summary>
        /// <param name="mm"></param>
        /// <param name="NodeID"></param>
        /// <returns></returns>
        public XmlElement addSiteMode(M_SiteModel mm,XmlElement NodeID)
        {
            // Appends a Model element built from mm to the element passed as NodeID and returns
            // that same element; nothing is saved here. The new elements are created from its
            // OwnerDocument because XmlDocument refuses to insert nodes created by a different
            // document.
            try
            {
                XmlDocument cfgDoc = NodeID.OwnerDocument;
                XmlElement s_Model = cfgDoc.CreateElement("Model");
                s_Model.SetAttribute("mid", mm.ModeID.ToString());
                // The Model is attached before its children. If a later step throws, for example
                // on a null ModelName, the catch still returns the element, which now holds a
                // Model with only the children added so far.
                NodeID.AppendChild(s_Model);

                XmlElement s_ModeID = cfgDoc.CreateElement("ModeID");
                s_ModeID.InnerText = mm.ModeID.ToString();
                s_Model.AppendChild(s_ModeID);

                XmlElement s_ModelName = cfgDoc.CreateElement("ModelName");
                s_ModelName.InnerText = mm.ModelName.ToString();
                s_Model.AppendChild(s_ModelName);

                XmlElement s_TableName = cfgDoc.CreateElement("TableName");
                s_TableName.InnerText = mm.TableName.ToString();
                s_Model.AppendChild(s_TableName);


                XmlElement s_ModelType = cfgDoc.CreateElement("ModelType");
                s_ModelType.InnerText = mm.ModelType.ToString();
                s_Model.AppendChild(s_ModelType);

                return NodeID;
            }
            catch
            {
                return NodeID;
            }
        }

        /// <summary>
        /// Overwrites the file at cfgDocPath with the whole document, indented; with a null
        /// encoding XmlTextWriter writes UTF-8. Errors are rethrown so the calling method's catch
        /// turns them into false.
        /// </summary>
        private void saveConfigDoc(XmlDocument cfgDoc, string cfgDocPath)
        {
            try
            {
                XmlTextWriter writer1 = new XmlTextWriter(cfgDocPath, null);
                writer1.Formatting = Formatting.Indented;
                cfgDoc.WriteTo(writer1);
                writer1.Flush();
                writer1.Close();
            }
            catch
            {
                throw;
            }
        }
    }
}

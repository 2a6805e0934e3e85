// A plain stand-in for the ASP.NET WebForms tree node classes (System.Web.UI.WebControls.TreeNode
// and TreeNodeCollection), which .NET 10 does not have. It only holds what B_WapNode fills in:
// value, text, link, target frame, tooltip and the child nodes. It renders nothing.
using System.Collections.ObjectModel;

namespace System.Web.UI.WebControls
{
    /// <summary>
    /// 树节点 (WebForms TreeNode 的简单替代)
    /// </summary>
    public class TreeNode
    {
        private readonly TreeNodeCollection childNodes = new TreeNodeCollection();

        public string Value { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ToolTip { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        public TreeNodeCollection ChildNodes
        {
            get { return childNodes; }
        }
    }

    /// <summary>
    /// 树节点集合 (WebForms TreeNodeCollection 的简单替代)
    /// </summary>
    public class TreeNodeCollection : Collection<TreeNode>
    {
    }
}

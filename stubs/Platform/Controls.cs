// Stand-in for the platform (host program): reading the project tree's nodes. The host puts a
// NodeTagData (guid and node type id) into each TreeListNode's Tag.

using DevExpress.XtraTreeList.Nodes;

namespace TGS.Controls.Tree.NodeTag
{
    public class NodeTagData
    {
        public NodeTagData(string guid, int nodeTypeId)
        {
            Guid = guid;
            NodeTypeId = nodeTypeId;
        }

        public string Guid { get; private set; }

        public int NodeTypeId { get; private set; }

        /// <summary>
        /// The guid in the node's tag, or null.
        /// </summary>
        public static string GetTagGuid(TreeListNode node)
        {
            NodeTagData tag = node == null ? null : node.Tag as NodeTagData;
            return tag == null ? null : tag.Guid;
        }

        /// <summary>
        /// The node type id in the node's tag (a TGSModuleName value), or -1.
        /// </summary>
        public static int GetNodeTypeId(TreeListNode node)
        {
            NodeTagData tag = node == null ? null : node.Tag as NodeTagData;
            return tag == null ? -1 : tag.NodeTypeId;
        }
    }
}

namespace TGS.Controls
{
    public static class ControlsStyle
    {
        /// <summary>
        /// The node's text, or null.
        /// </summary>
        public static string GetShowName(TreeListNode node)
        {
            return node == null ? null : node.GetDisplayText(0);
        }
    }
}

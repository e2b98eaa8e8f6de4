// Stand-in for the DevExpress WinForms controls (not available here): the tree node that the
// host program hands to the module. It carries a tag, a parent node and a display text.

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        public TreeListNode(string text, object tag, TreeListNode parentNode)
        {
            Text = text;
            Tag = tag;
            ParentNode = parentNode;
        }

        public object Tag { get; set; }

        public TreeListNode ParentNode { get; set; }

        public string Text { get; set; }

        public string GetDisplayText(int column)
        {
            return Text;
        }
    }
}

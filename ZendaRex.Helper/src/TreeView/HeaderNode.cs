/*
 * Holds one header entry in HeaderTreeMap's flat list: its depth, parent, expansion flag, row
 * count and tag.
 */
using ZendaRex.Helper.Desktop.Controls;

namespace ZendaRex.Helper.TreeView
{
    public class HeaderNode
    {
        public bool IsExpanded { get; set; }
        public HeaderNode Parent;
        public int NodeRange = 1;
        public int Level = 0;
        public object Tag;
    }
}

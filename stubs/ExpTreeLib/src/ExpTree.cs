// Stand-in for ExpTreeLib's ExpTree (the library is not served): an Explorer-style tree of the
// file system's folders, with the drives at the top, which reports the folder that is selected.
using System;
using System.IO;
using System.Windows.Forms;

namespace ExpTreeLib
{
    public class ExpTree : UserControl
    {
        public delegate void ExpTreeNode_SelectedEventHandler(string SelPath, CShItem Item);

        public event ExpTreeNode_SelectedEventHandler ExpTreeNode_Selected;

        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public ExpTree()
        {
            Controls.Add(_tree);
            _tree.BeforeExpand += (sender, e) => LoadChildren(e.Node);
            _tree.AfterSelect += (sender, e) =>
            {
                if (ExpTreeNode_Selected != null)
                    ExpTreeNode_Selected((string)e.Node.Tag, new CShItem((string)e.Node.Tag));
            };
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                _tree.Nodes.Add(CreateNode(drive.RootDirectory.FullName, drive.Name));
        }

        /// <summary>
        /// Opens the tree down to the folder at path, and selects it when select is true.
        /// </summary>
        public void ExpandANode(string path, bool select)
        {
            string target = Trim(Path.GetFullPath(path));
            TreeNode found = null;
            TreeNodeCollection nodes = _tree.Nodes;
            while (nodes != null)
            {
                TreeNode next = null;
                foreach (TreeNode node in nodes)
                    if (IsSameOrParent(Trim((string)node.Tag), target))
                    {
                        next = node;
                        break;
                    }
                if (next == null) break;
                found = next;
                if (Trim((string)found.Tag).Equals(target, StringComparison.OrdinalIgnoreCase)) break;
                found.Expand();
                nodes = found.Nodes;
            }
            if (found == null) return;
            found.Expand();
            if (select) _tree.SelectedNode = found;
        }

        private static string Trim(string path)
        {
            return path.TrimEnd(Path.DirectorySeparatorChar);
        }

        private static bool IsSameOrParent(string nodePath, string path)
        {
            return nodePath.Length == 0
                || path.Equals(nodePath, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(nodePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        private static TreeNode CreateNode(string path, string text)
        {
            var node = new TreeNode(text) { Tag = path };
            // A placeholder child makes the node expandable until its folders are read.
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private static void LoadChildren(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null) return;
            node.Nodes.Clear();
            try
            {
                foreach (string folder in Directory.GetDirectories((string)node.Tag))
                    node.Nodes.Add(CreateNode(folder, Path.GetFileName(folder)));
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}

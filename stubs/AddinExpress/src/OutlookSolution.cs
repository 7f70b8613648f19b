// Stand-in for Add-in Express's Outlook solution module: the add-in's own folders in Outlook's
// navigation pane, kept as the designer sets them.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public enum ADXOLSolutionFolderType
    {
        adxOLOlRootContainer
    }

    public enum ADXOLSolutionFoldersScope
    {
        adxOLOnlyCurrentFolderOli
    }

    public class ADXOLSolutionModule : Component
    {
        public ADXOLSolutionModule(IContainer container)
        {
            container.Add(this);
        }

        public Collection<ADXOLSolutionFolder> Folders { get; } = new Collection<ADXOLSolutionFolder>();

        public ADXOLSolutionFoldersScope FoldersScope { get; set; }

        public int NavigationPanePosition { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class ADXOLSolutionFolder : Component
    {
        public ADXOLSolutionFolder(IContainer container)
        {
            container.Add(this);
        }

        public string FolderName { get; set; }

        public ADXOLSolutionFolderType FolderType { get; set; }

        public Collection<ADXOLSolutionFolder> Folders { get; } = new Collection<ADXOLSolutionFolder>();

        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }
    }
}

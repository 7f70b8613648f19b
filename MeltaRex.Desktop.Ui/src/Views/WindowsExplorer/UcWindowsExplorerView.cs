using System;
using System.IO;
using System.Windows.Forms;
using ExpTreeLib;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.WindowsExplorer
{
    /// <summary>
    /// Browses the Windows folders: the folder tree, the selected folder's contents, and a preview
    /// of the selected file.
    /// </summary>
    public partial class UcWindowsExplorerView : UserControl
    {
        public UcWindowsExplorerView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            Presenter = new WindowsExplorerPresenter(this);
        }

        public WindowsExplorerPresenter Presenter { get; private set; }

        /// <summary>
        /// Lists the folders and then the files of the folder chosen in the tree.
        /// </summary>
        private void ExpTree1_ExpTreeNode_Selected(string selPath, CShItem item)
        {
            lv1.BeginUpdate();
            lv1.Items.Clear();
            try
            {
                foreach (var folder in Directory.GetDirectories(selPath))
                    lv1.Items.Add(new ListViewItem(Path.GetFileName(folder)) {Tag = new CShItem(folder)});
                foreach (var file in Directory.GetFiles(selPath))
                    lv1.Items.Add(new ListViewItem(Path.GetFileName(file)) {Tag = new CShItem(file)});
            }
            catch (UnauthorizedAccessException)
            {
            }
            finally
            {
                lv1.EndUpdate();
            }
            Presenter.ClearPreview();
        }

        private void lv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Presenter.ShowPreview();
        }

        private void lv1_DoubleClick(object sender, EventArgs e)
        {
            if (lv1.SelectedItems.Count != 1) return;
            var item = (CShItem) lv1.SelectedItems[0].Tag;
            if (item.IsFolder)
                ExpTree1.ExpandANode(item.Path, true);
        }
    }
}

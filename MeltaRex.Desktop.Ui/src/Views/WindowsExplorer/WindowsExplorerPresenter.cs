/*
 * Links a shell tree and file list with the shared previewer. SelectFile expands the tree to a
 * file's folder, then looks in the list for a non-folder item with that name, first with its
 * extension and then without. It selects and scrolls to the item it finds. ShowPreview sends the
 * path of the one selected file to the previewer presenter, and ClearPreview empties the preview.
 * Each list item's Tag must hold a CShItem.
 */
using System.IO;
using System.Net.Mime;
using System.Windows.Forms;
using ExpTreeLib;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.WindowsExplorer
{
    public class WindowsExplorerPresenter : MeltaRexAbstractPresenter
    {
        private UcWindowsExplorerView _view;
        public WindowsExplorerPresenter(UcWindowsExplorerView view)
        {
            _view = view;
        }
        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }

        public void SelectFile(string originalFileName)
        {
            string selectedFolderPath = Path.GetDirectoryName(originalFileName); 
            // FindFile searches lv1 after this step, so the result depends on the list showing
            // this folder.
            _view.ExpTree1.ExpandANode(selectedFolderPath,true);
            
            string fileName = Path.GetFileName(originalFileName);

            // The old selection is cleared first, so if no match is found, nothing stays selected.
            _view.lv1.SelectedIndices.Clear();
            ListViewItem itemToBeSelected = FindFile(fileName);
            if (itemToBeSelected == null) return;
            itemToBeSelected.Selected = true;
            itemToBeSelected.EnsureVisible();

        }

        private ListViewItem FindFile(string fileName)
        {
            ListViewItem itemFound = null;
            foreach (ListViewItem item in _view.lv1.Items)
            {
                // A Tag that is not a CShItem makes this cast throw.
                CShItem it = (CShItem)item.Tag;
                if (it.IsFolder) continue;
                // ToUpper on both sides makes the match ignore case. For example, item
                // "Report.PDF" matches "report.pdf".
                if (item.Text.ToUpper() == fileName.ToUpper())
                {
                    itemFound = item;
                    break;
                }
            }
            if (itemFound == null)
            {
                // try without the extension
                foreach(ListViewItem item in _view.lv1.Items)
                {
                    CShItem it = (CShItem)item.Tag;
                    if(it.IsFolder) continue ;
                    // This second pass is for items listed without an extension. For example,
                    // "report.pdf" becomes "REPORT", which matches item "Report".
                    if (item.Text.ToUpper() == Path.GetFileNameWithoutExtension(fileName.ToUpper()))  
                    {
                        itemFound = item;
                        break;
                    }
                }
            }
            return itemFound;
        }

        public void ShowPreview()
        {
            // Nothing is previewed when no file or several files are selected.
            if (_view.lv1.SelectedIndices.Count != 1) return;
            CShItem it = (CShItem)_view.lv1.Items[_view.lv1.SelectedIndices[0]].Tag;
            // Folders are skipped, so the current preview stays as it is.
            if (it.IsFolder) return;
            _view._previewView.GetPresenter().ShowPreview(it.Path);
        }

        public void ClearPreview()
        {
            Preview.PreviewerPresenter p = _view._previewView.GetPresenter();
            p.ClearPreview();
        }
    }
}

/*
 * A dialog that either creates a folder under the selected DocNode or renames the selected DocNode
 * or PropValue, with the mode taken from the args passed in. When renaming, the constructor fills
 * the name box with the current display name. OK runs the matching domain command and shows any
 * exception as a warning while leaving the dialog open. The folder view is refreshed and the
 * dialog closes with OK only when no exception was thrown.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Names a new folder under the folder given, or renames the folder or property value given.
    /// </summary>
    public partial class AddFolderView : MeltaRexDialogBox
    {
        private readonly AddFolderArgs _args;

        public AddFolderView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "AddFolderView";
            // The cast throws InvalidCastException if args is not an AddFolderArgs.
            _args = (AddFolderArgs) args;
            Text = _args.IsNewFolder ? "New Folder" : "Rename";
            // A new folder starts with an empty name box; a rename whose selected object is
            // neither a DocNode nor a PropValue also starts empty.
            if (_args.IsNewFolder) return;
            if (_args.selectedTreeObject is DocNode)
                txtFolderName.Text = ((DocNode) _args.selectedTreeObject).Node_Display_Name;
            else if (_args.selectedTreeObject is PropValue)
                txtFolderName.Text = ((PropValue) _args.selectedTreeObject).Value_Display_Name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var session = DesktopContextBase.CurrentSession;
            try
            {
                if (_args.IsNewFolder)
                {
                    // With no parent the domain refuses the folder and says why.
                    var parent = _args.selectedTreeObject as DocNode;
                    new NodeAdder(session, txtFolderName.Text, parent == null ? -1 : parent.Node_ID, null).Execute();
                }
                else if (_args.selectedTreeObject is DocNode)
                {
                    new NodeUpdater(session, txtFolderName.Text, (DocNode) _args.selectedTreeObject, null).Execute();
                }
                else if (_args.selectedTreeObject is PropValue)
                {
                    var value = (PropValue) _args.selectedTreeObject;
                    // The display name is changed on the object itself before the updater runs, so
                    // the in-memory value keeps the new name even if the update throws.
                    value.Value_Display_Name = txtFolderName.Text;
                    new PropValueUpdater(session, value).Execute();
                }
            }
            catch (Exception exception)
            {
                MessageManager.Show_Warning(exception.Message);
                // btnOk has no DialogResult of its own, so returning here keeps the dialog open
                // for another try.
                return;
            }
            // This also runs when a rename selected neither a DocNode nor a PropValue, in which
            // case nothing was changed.
            FormManager.RefreshFolderView(false);
            DialogResult = DialogResult.OK;
        }
    }
}

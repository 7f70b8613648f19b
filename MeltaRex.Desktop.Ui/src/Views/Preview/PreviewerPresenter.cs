/*
 * Routes preview requests to the UcPreviewerView this presenter is attached to. Every display path
 * ends in the view's LoadNextPreview, which is given a Doc, the document already shown, or null to
 * clear. A plain file path is first wrapped in a new Doc built from the current desktop session.
 * The view is reached by casting the base presenter's View, so these calls need that view type.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormMasters.Helpers;
using MeltaRex.Domain.EForms.Helper;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    public class PreviewerPresenter : MeltaRexAbstractPresenter
    {


        internal UcPreviewerView GetView()
        {
            return (UcPreviewerView)View;
        }

        internal void ClearDictionaryTempPreviewFile()
        {
            // Clearing under a lock on the dictionary itself keeps it from interleaving with other
            // code that locks the same object.
            lock (GetView().DictionaryTempPreviewFile)
                GetView().DictionaryTempPreviewFile.Clear();
        }

        internal void ReloadPreview()
        {
            // Passing the document already shown makes the view load it again.
            GetView().LoadNextPreview(GetView()._docBeingPreviewed);
        }

        internal void ShowPreview(Control focusedControl, Doc docInfo)
        {
            GetView().LoadNextPreview(docInfo);
        }

        internal void ClearPreview()
        {
            GetView().LoadNextPreview(null);
        }

        internal void ShowPreview(string path)
        {
            // The same path fills two of the constructor arguments, and the user values come from
            // the current session.
            Doc d = new Doc(DesktopContextBase.CurrentSession, path, path, "", DesktopContextBase.CurrentUserId, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);
            GetView().LoadNextPreview(d);
        }

        internal void IfEFormReloadFormDockControlPreview()
        {
            // With nothing shown there is nothing to reload.
            if (GetView()._docBeingPreviewed == null)
                return;

            // Only documents the EForm or EForm master helpers accept are reloaded. Any other
            // document stays as it is.
            if (EFormHelper.IsEForm(GetView()._docBeingPreviewed) 
                || EFormMasterHelper.IsEFormMaster (GetView()._docBeingPreviewed))
            {
                GetView().LoadNextPreview(GetView()._docBeingPreviewed);
            }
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
    }
}

/*
 * Presenter for the Office properties panel, built on MeltaRexAbstractPresenter and reached by the
 * shared menu and toolbar through IMenuAndToolbarConnectable. The only call that does work is
 * SaveRelationships, which reaches through the view held in Uc to the user-defined properties
 * control and hands the save to that control's presenter. The lifecycle overrides are empty. Each
 * connectable command is implemented explicitly and forwarded to a private method that does
 * nothing, and OpenObjects answers false.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Domain.SelectedReference;

namespace MeltaRex.Desktop.Ui.Views.OfficeProps
{
    public partial class OfficePropsPresenter : MeltaRexAbstractPresenter, IMenuAndToolbarConnectable
    {
        /// <summary>
        /// Nothing in this class assigns Uc, so it must be set from outside before
        /// SaveRelationships runs; the empty lifecycle overrides never read it.
        /// </summary>
        internal UcOfficePropertiesView Uc;

        /// <summary>
        /// This and the two overrides below are empty, so when the base class or controller asks to
        /// initialise, refresh or reinitialise, the panel's state is left untouched.
        /// </summary>
        public override void InitalizeControl()
        {
            
        }

        public override void RefreshControl()
        {
            
        }

        public override void ReInitalizeControl()
        {
            
        }

        public void SaveRelationships()
        {
            // If Uc is still null this throws NullReferenceException; otherwise what gets saved is
            // decided entirely by the user-defined properties presenter.
            Uc.GetUcUserDefinedProperties().GetPresenter().SaveRelationships();
        }

        /// <summary>
        /// Explicit interface implementations let the shared menu and toolbar reach these commands
        /// without making them part of this presenter's public surface; each one delegates to the
        /// member with the same name below.
        /// </summary>
        void IMenuAndToolbarConnectable.DeleteObject()
        {
            // An unqualified call inside the class binds to the private DeleteObject, not to this
            // explicit implementation, so the forwarding does not recurse; the same holds for
            // every forwarder below.
            DeleteObject();
        }

        void IMenuAndToolbarConnectable.SelectAllObjects()
        {
            SelectAllObjects();
        }

        void IMenuAndToolbarConnectable.RecoverFiles()
        {
            RecoverFiles();
        }

        void IMenuAndToolbarConnectable.CheckInOut()
        {
            CheckInOut();
        }

        void IMenuAndToolbarConnectable.ClearProperties()
        {
            ClearProperties();
        }

        void IMenuAndToolbarConnectable.CopyDocumentLegacyId()
        {
            CopyDocumentLegacyId();
        }

        void IMenuAndToolbarConnectable.CopyObjectId()
        {
            CopyObjectId();
        }

        void IMenuAndToolbarConnectable.CopyObjectText()
        {
            CopyObjectText();
        }

        void IMenuAndToolbarConnectable.PreviousObject()
        {
            PreviousObject();
        }

        void IMenuAndToolbarConnectable.NextObject()
        {
            NextObject();
        }

        void IMenuAndToolbarConnectable.History()
        {
            History();
        }

        void IMenuAndToolbarConnectable.DocumentVersions()
        {
            DocumentVersions();
        }

        void IMenuAndToolbarConnectable.PasswordProtect()
        {
            PasswordProtect();
        }

        void IMenuAndToolbarConnectable.OpenSecurity()
        {
            OpenSecurity();
        }

        void IMenuAndToolbarConnectable.PrintDocument()
        {
            PrintDocument();
        }

        void IMenuAndToolbarConnectable.SendDocumentTo(string sendToFilename)
        {
            // The file name is passed on, but the private SendDocumentTo never reads it.
            SendDocumentTo(sendToFilename);
        }

        void IMenuAndToolbarConnectable.EmailDocument()
        {
            EmailDocument();
        }

        void IMenuAndToolbarConnectable.SaveDocumentOutWithXml()
        {
            SaveDocumentOutWithXml();
        }

        void IMenuAndToolbarConnectable.SaveDocumentOut()
        {
            SaveDocumentOut();
        }

        void IMenuAndToolbarConnectable.Properties()
        {
            Properties();
        }

        void IMenuAndToolbarConnectable.ReuseProperties()
        {
            ReuseProperties();
        }

        void IMenuAndToolbarConnectable.DocumentIconView(string iconViewType)
        {
            // The icon view type is passed on and is likewise never read.
            DocumentIconView(iconViewType);
        }

        void IMenuAndToolbarConnectable.ExportRecordVeo()
        {
            ExportRecordVeo();
        }

        void IMenuAndToolbarConnectable.OtherCommonFormIsSelectingItems()
        {
            OtherCommonFormIsSelectingItems();
        }

        void IMenuAndToolbarConnectable.BulkEmail(short templateId, int templateCount)
        {
            // Template id and count are forwarded and then ignored by the private BulkEmail.
            BulkEmail(templateId, templateCount);
        }

        void IMenuAndToolbarConnectable.OpenNotesForm()
        {
            OpenNotesForm();
        }

        /// <summary>
        /// Unlike the other commands, this one returns the result of OpenObjects below so the menu and toolbar
        /// can see whether the open succeeded.
        /// </summary>
        bool IMenuAndToolbarConnectable.OpenObjects()
        {
            // Because the private OpenObjects returns a constant, a caller checking this result
            // always gets false from this panel.
            return OpenObjects();
        }

        /// <summary>
        /// The Office panel holds the one document being filed and no list of documents, so the
        /// menu's document commands have nothing to act on here, and no document is opened.
        /// </summary>
        private void DeleteObject() { }
        /// <summary>
        /// These stubs return at once, so a command routed to this presenter has no effect and
        /// raises no error; their parameters exist only to match the interface signatures.
        /// </summary>
        private void SelectAllObjects() { }
        private void RecoverFiles() { }
        private void CheckInOut() { }
        private void ClearProperties() { }
        private void CopyDocumentLegacyId() { }
        private void CopyObjectId() { }
        private void CopyObjectText() { }
        private void PreviousObject() { }
        private void NextObject() { }
        private void History() { }
        private void DocumentVersions() { }
        private void PasswordProtect() { }
        private void OpenSecurity() { }
        private void PrintDocument() { }
        private void SendDocumentTo(string sendToFilename) { }
        private void EmailDocument() { }
        private void SaveDocumentOutWithXml() { }
        private void SaveDocumentOut() { }
        private void Properties() { }
        private void ReuseProperties() { }
        private void DocumentIconView(string iconViewType) { }
        private void ExportRecordVeo() { }
        private void OtherCommonFormIsSelectingItems() { }
        private void BulkEmail(short templateId, int templateCount) { }
        private void OpenNotesForm() { }

        /// <summary>
        /// Returns false without opening anything.
        /// </summary>
        private bool OpenObjects() { return false; }
    }
}

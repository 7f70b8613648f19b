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
        /// Set from outside this class; every member that reaches the panel dereferences it, so it
        /// must be assigned first.
        /// </summary>
        internal UcOfficePropertiesView Uc;

        /// <summary>
        /// Deliberately empty: the base presenter requires these overrides, but this panel has no
        /// state to initialise or refresh.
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

        /// <summary>
        /// Forwards to the user-defined properties control, so the property links are saved by that
        /// control's presenter.
        /// </summary>
        public void SaveRelationships()
        {
            Uc.GetUcUserDefinedProperties().GetPresenter().SaveRelationships();
        }

        /// <summary>
        /// Explicit interface implementations let the shared menu and toolbar reach these commands
        /// without making them part of this presenter's public surface; each one delegates to the
        /// inherited member with the same name.
        /// </summary>
        void IMenuAndToolbarConnectable.DeleteObject()
        {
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
            BulkEmail(templateId, templateCount);
        }

        void IMenuAndToolbarConnectable.OpenNotesForm()
        {
            OpenNotesForm();
        }

        /// <summary>
        /// Unlike the other commands, this one returns the inherited result so the menu and toolbar
        /// can see whether the open succeeded.
        /// </summary>
        bool IMenuAndToolbarConnectable.OpenObjects()
        {
            return OpenObjects();
        }
    }
}

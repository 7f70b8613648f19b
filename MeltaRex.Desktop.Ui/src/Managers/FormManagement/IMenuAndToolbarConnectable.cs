/*
 * Lets shared menu and toolbar commands act on a form's selected objects. The commands cover
 * opening, deleting, copying ids or text, moving between objects, history and versions, security,
 * printing, sending, saving out, properties, bulk email and notes.
 */
namespace MeltaRex.Desktop.Ui.Managers.FormManagement
{
    public interface IMenuAndToolbarConnectable
    {
        /// <summary>
        /// OpenObjects is the only command here that returns a bool; every other member is void.
        /// </summary>
        bool OpenObjects();

        void DeleteObject();

        void SelectAllObjects();

        void RecoverFiles();

        void CheckInOut();

        void ClearProperties();

        void CopyDocumentLegacyId();

        void CopyObjectId();

        void CopyObjectText();

        void PreviousObject();

        void NextObject();

        void History();

        void DocumentVersions();

        void PasswordProtect();

        void OpenSecurity();

        void PrintDocument();

        void SendDocumentTo(string sendToFilename);

        void EmailDocument();

        void SaveDocumentOutWithXml();

        void SaveDocumentOut();

        void Properties();

        void ReuseProperties();

        void DocumentIconView(string iconViewType);

        void ExportRecordVeo();

        void OtherCommonFormIsSelectingItems();

        /// <summary>
        /// templateId is a short here, while IButtonClickHandler.BulkEmail takes it as a string.
        /// </summary>
        void BulkEmail(short templateId, int templateCount);

        void OpenNotesForm();
    }
}

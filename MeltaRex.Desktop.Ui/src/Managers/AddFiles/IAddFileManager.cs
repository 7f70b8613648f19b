/*
 * Defines how documents are added to a folder node identified by an int id. The sources are COM
 * add-in documents, Doc lists from Office, file paths, and prepared Doc lists. Inserts report back
 * through UcAddDocView's completed and update-UI delegates and carry flags for triggers,
 * transactions and the selected node's index queue. AddDocsToNodeGetter is exposed beside these
 * methods.
 */
using MeltaRex.Desktop.Ui.Managers.AddFiles.V002;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;
using System.IO;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles
{
    public interface IAddFileManager
    {
        AddDocsToNodeGetter AddDocsToNodeGetter { get; }

        void AddComAddinListToNode(List<ComDocumentIn> comDocuments, int nodeId);

        /// <summary>
        /// isAsync chooses between running in the background and running inline; the bool reports
        /// the result.
        /// </summary>
        bool AddDocumentsDirectFromOffice(List<Doc> list, int nodeIdToAddTo, AddEmailsInfo addEmailInfo, bool isAsync);

        void InsertDocsToNode(List<Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction);

        /// <summary>
        /// Takes the same parameters as InsertDocsToNode but returns the
        /// AddDocumentBackgroundWorker, so the caller keeps hold of the running worker.
        /// </summary>
        AddDocumentBackgroundWorker InsertDocsToNode_WithAsync(List<Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction);

        /// <summary>
        /// Two flags choose between saving the file as the same version or as a new version of the
        /// document given by id.
        /// </summary>
        bool Update_Document(bool isSaveFileAsSameVersion, bool isSaveFileAsNewVersion, int documentIdToUpdate, string filePath, UcAddDocView.AddDocumentsCompletedDelegate updateDocumentSaveAsNewFileCompleted);

        /// <summary>
        /// The sender value records where the files came from, and valueList carries typed property
        /// values for the new documents.
        /// </summary>
        void AddPathToNode(FileInfo[] fileInfo, int nodeId, ComDocumentIn.Enum_Document_Sender winExplorer, UcAddDocView.AddDocumentsCompletedDelegate completedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate updateDelegate, bool useProgressBar, List<PropValueAndType> valueList);
    }
}

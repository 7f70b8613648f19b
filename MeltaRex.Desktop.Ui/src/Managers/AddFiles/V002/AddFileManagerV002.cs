/*
 * Gathers the add-file operations behind one IAddFileManager object by building a set of
 * collaborators over the current desktop session and forwarding each call to one of them. Office
 * add-in and Outlook work goes to the add-in filer, batch inserts go to the document filer,
 * updates of an existing document go to the updater, and files from disk go to the path adder. The
 * document filer and the add-in filer each hold a reference to the other, so the constructor wires
 * them in a set order before either is used. Choosing the target node is left to the exposed node
 * getter, and callers pass the id it returns.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Views;
using log4net;
using System.IO;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.DataInterface;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    public class AddFileManagerV002 : IAddFileManager
    {
        AddDocsToNodeGetter _addDocsToNodeGetter;
        /// <summary>
        /// Shared with the document filer's interactor once the constructor has linked them.
        /// </summary>
        ComAddinFiler _comAddinFilerFiler;
        DocFiler _docFiler;
        DocUpdater _docUpdater;
        PathToNodeAdder _pathToNodeAdder;

        /// <summary>
        /// Reads the session and UI controller from the static DesktopContext once, so every
        /// collaborator keeps the session object that was current at construction.
        /// </summary>
        public AddFileManagerV002()
        {
            _addDocsToNodeGetter = new AddDocsToNodeGetter(DesktopContext.CurrentSession, DesktopContext.DesktopUiController);
            // The document filer is created first because the office add-in filer and the path
            // adder below both take it in their constructors; it gets the add-in filer once that
            // exists.
            _docFiler = new DocFiler(new DocFilerInteractor(DesktopContext.CurrentSession, _comAddinFilerFiler));
            _comAddinFilerFiler = new ComAddinFiler(new ComAddinFilerInteractor(DesktopContext.CurrentSession, _docFiler));
            // This assignment must come after the add-in filer is built, because the field still
            // held null when the interactor was created.
            _docFiler._interactor._docFilerXComAddin = _comAddinFilerFiler;
            _docUpdater = new DocUpdater(DesktopContext.CurrentSession);
            // The path adder reuses the same document filer instead of a new one, so disk imports
            // go through the same linked filer pair.
            _pathToNodeAdder = new PathToNodeAdder(new PathToNodeAdderInteractor(_docFiler));
        }

        #region "ComAddin Methods"
        /// <summary>
        /// Forwards the whole list and target node to the add-in filer without changing either.
        /// </summary>
        public void AddComAddinListToNode(List<ComDocumentIn> comDocuments, int nodeId)
        {
            _comAddinFilerFiler.AddComAddinListToNode(comDocuments, nodeId);
        }

        public bool AddDocumentsDirectFromOffice(List<MeltaRex.Domain.Docs.Entities.Doc> list, int nodeIdToAddTo, MeltaRex.Domain.AddEmailInfo.AddEmailsInfo addEmailInfo, bool isAsync)
        {
            return _comAddinFilerFiler.AddDocumentsDirectFromOffice(list, nodeIdToAddTo, addEmailInfo, isAsync);
        }

        /// <summary>
        /// Exposes the node getter so a caller can resolve the target node id before calling the
        /// insert or add methods, which take that id as an argument.
        /// </summary>
        public AddDocsToNodeGetter AddDocsToNodeGetter
        {
            get { return _addDocsToNodeGetter; }
        }
        #endregion //ComAddin Methods

        #region "I..AddFileManager Methods"
        /// <summary>
        /// Synchronous counterpart of InsertDocsToNode_WithAsync. Both pass every argument to the
        /// document filer unchanged.
        /// </summary>
        public void InsertDocsToNode(List<MeltaRex.Domain.Docs.Entities.Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, MeltaRex.Domain.AddEmailInfo.AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction)
        {
            _docFiler.InsertDocsToNode(list, nodeId, sendToSelectedNodeIndexQueue, progressBarCaption, addDocumentsCompletedDelegate, addDocumentsUpdateUiDelegate, addEmailInfo, selectedListBoxIndexes, runTriggers, isUseTransaction);
        }
        /// <summary>
        /// Returns the background worker created by the document filer, so the caller keeps a
        /// handle on the running batch.
        /// </summary>
        public AddDocumentBackgroundWorker InsertDocsToNode_WithAsync(List<MeltaRex.Domain.Docs.Entities.Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, MeltaRex.Domain.AddEmailInfo.AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction)
        {
            return _docFiler.InsertDocsToNode_WithAsync(list, nodeId, sendToSelectedNodeIndexQueue, progressBarCaption, addDocumentsCompletedDelegate, addDocumentsUpdateUiDelegate, addEmailInfo, selectedListBoxIndexes, runTriggers, isUseTransaction);
        }
        /// <summary>
        /// The updater alone decides the result. This method only forwards the two version flags,
        /// the file path and the target document id.
        /// </summary>
        public bool Update_Document(bool isSaveFileAsSameVersion, bool isSaveFileAsNewVersion, int documentIdToUpdate, string filePath, UcAddDocView.AddDocumentsCompletedDelegate updateDocumentSaveAsNewFileCompleted)
        {
            return _docUpdater.Update_Document(isSaveFileAsSameVersion, isSaveFileAsNewVersion, documentIdToUpdate, filePath, updateDocumentSaveAsNewFileCompleted);
        }
        /// <summary>
        /// Attachment metadata handling lives in the add-in filer, next to the Outlook attachment
        /// saving below.
        /// </summary>
        public void CopyEmailMetadataFromParentEmailToAttachment(ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc> item)
        {
            _comAddinFilerFiler.CopyEmailMetadataFromParentEmailToAttachment(item);
        }
        public void SaveOutlookAttachmentsAsSeparateFiles(List<MeltaRex.Domain.Docs.Entities.Doc> list, int nodeId)
        {
            _comAddinFilerFiler.SaveOutlookAttachmentsAsSeparateFiles(list, nodeId);
        }
        #endregion //I..AddFileManager Methods

        #region "AddFilesFromPath"
        /// <summary>
        /// The sender value, the optional property values and the progress-bar choice are passed as
        /// they are to the path adder.
        /// </summary>
        public void AddPathToNode(FileInfo[] fileInfo, int nodeId, ComDocumentIn.Enum_Document_Sender winExplorer, UcAddDocView.AddDocumentsCompletedDelegate completedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate updateDelegate, bool useProgressBar, List<PropValueAndType> valueList)
        {
            _pathToNodeAdder.AddPathToNode(fileInfo, nodeId, winExplorer, completedDelegate, updateDelegate, useProgressBar, valueList);
        }
        #endregion // AddFilesFromPath

        #region "Logging"
        /// <summary>
        /// Logger named after this class, taken from the declaring type of the static initializer
        /// through reflection.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion //Logging

      
    }
}

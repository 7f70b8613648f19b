/*
 * Inserts Doc lists into a node, either inline or through a background worker that is returned to
 * the caller. It also builds a Doc from a single file path. Both insert methods share one
 * parameter list: UcAddDocView completion and UI-update delegates, email info, selected list-box
 * indexes, and flags for the node index queue, triggers and transactions.
 */
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    public interface IDocFiler_DocInsertable
    {
        /// <summary>
        /// Returns the worker so the caller can track the insert, which InsertDocsToNode does not
        /// allow.
        /// </summary>
        AddDocumentBackgroundWorker InsertDocsToNode_WithAsync(List<Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction);

        void InsertDocsToNode(List<Doc> list, int nodeId, bool sendToSelectedNodeIndexQueue, string progressBarCaption, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction);

        /// <summary>
        /// Builds Doc information for one path, tagged with the sender kind and the property values
        /// to add.
        /// </summary>
        Doc GetDocInfoFromPath(string path, int nodeId, ComDocumentIn.Enum_Document_Sender enumDocumentSender, List<PropValueAndType> valueListToAdd);
    }
}

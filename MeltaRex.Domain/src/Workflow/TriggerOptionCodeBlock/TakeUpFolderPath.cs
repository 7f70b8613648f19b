/*
 * Trigger option that passes when a document was added from one configured folder. The document's
 * directory and the option Value are each trimmed, upper-cased and given a trailing backslash,
 * then compared exactly. So "C:\In\a.pdf" matches "c:\in", but a file in "C:\In\Sub" does not.
 */
using System;
using System.IO;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class TakeUpFolderPath : MeltaRex.Domain.Workflow.Engine.TriggerOptionClass {
        public TakeUpFolderPath() {
            WorkflowTriggerOptionEnumData = MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumList.TakeUp_Folder_Path;
        }

        public override bool DoesCheckPass(MeltaRex.Domain.Context.SessionBase session, object args) {
            var docInfo = (MeltaRex.Domain.Docs.Entities.Doc)args;
            return IsAddedFromTakeUpFolderOption(session, docInfo);
        }

        public bool IsAddedFromTakeUpFolderOption(MeltaRex.Domain.Context.SessionBase session, MeltaRex.Domain.Docs.Entities.Doc documentInfoAdded) {
            var documentPath = Path.GetDirectoryName(documentInfoAdded.Original_File_Name).Trim().ToUpper();
            if (!documentPath.EndsWith(@"\")) {
                documentPath += @"\";
            }

            var filterTakeUpPath = Value.Trim().ToUpper();
            if (!filterTakeUpPath.EndsWith(@"\")) {
                filterTakeUpPath += @"\";
            }

            return (documentPath == filterTakeUpPath);
        }
    }
}

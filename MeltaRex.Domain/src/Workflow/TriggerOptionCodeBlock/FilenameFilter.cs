/*
 * Trigger option that passes a document only when the name part of its original file path equals
 * the configured value, ignoring case.
 */
using System.IO;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class FilenameFilter : MeltaRex.Domain.Workflow.Engine.TriggerOptionClass {
        public FilenameFilter() {
            WorkflowTriggerOptionEnumData = MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumList.Filename_Filter;
        }

        public override bool DoesCheckPass(MeltaRex.Domain.Context.SessionBase session, object args) {
            // Args must be a Doc; any other type makes this cast throw.
            var docInfo = (MeltaRex.Domain.Docs.Entities.Doc)args;
            // Compares only the file name part of Original_File_Name, case-insensitively; the
            // folder is ignored.
            return (Path.GetFileName(docInfo.Original_File_Name).ToUpper() == Value.ToUpper());
        }
    }
}

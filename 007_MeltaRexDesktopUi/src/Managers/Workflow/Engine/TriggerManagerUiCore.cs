using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock.DocumentDatePropertyHasExpired;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;
using MeltaRex.NetTiers.Entities;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Engine
{
    /// <summary>
    /// Builds trigger option code blocks from stored trigger option rows for the desktop UI.
    /// </summary>
    public class TriggerManagerUiCore : TriggerManager
    {
        /// <summary>
        /// Returns an empty list instead of throwing when a WorkflowException occurs, after showing
        /// its message to the user.
        /// </summary>
        public override List<TriggerOptionClass> GetTriggerOptionsCodeBlock(TList<WorkflowTriggerOption> dbWorkflowTriggerOptionList)
        {
            try
            {
                List<TriggerOptionClass> triggerOptionList = new List<TriggerOptionClass>();

                foreach (WorkflowTriggerOption option in dbWorkflowTriggerOptionList)
                {
                    TriggerOptionClass trigOpt = null;
                    switch ((WorkflowTriggerOptionEnumList)option.TriggerOptionEnumId)
                    {
                        // The document type id is not turned into a trigger option here, so it
                        // never appears in the result.
                        case WorkflowTriggerOptionEnumList.DocumentTypeId: continue;
                        case WorkflowTriggerOptionEnumList.DatePropertyHasExpiredFormula: trigOpt = new DatePropertyExpiredFormula(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.ContainsPropertyTypeAndValueFilter: trigOpt = new ContainsPropertyTypeAndValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.ContainsPropertyTypeFilter: trigOpt = new ContainsPropertyTypeFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.ContainsPropertyValueFilter: trigOpt = new ContainsPropertyValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.ChangedPropertyValueFilter: trigOpt = new ChangedPropertyValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.ChangedPropertyTypeFilter: trigOpt = new ChangedPropertyTypeFilter(); trigOpt.Value = option.Value; break;
                        // The saved search option is the only one that needs the current session.
                        case WorkflowTriggerOptionEnumList.SavedSearchId: trigOpt = new SavedSearchId(DesktopContextBase.CurrentSession); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.TakeUpFolderPath: trigOpt = new TakeUpFolderPath(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.FilenameFilter: trigOpt = new FilenameFilter(); trigOpt.Value = option.Value; break;
                        default:
                            // Unknown option ids are skipped silently rather than failing the
                            // whole trigger.
                            continue;
                    }

                    if (trigOpt == null) continue;

                    triggerOptionList.Add(trigOpt);
                }

                return triggerOptionList;
            }
            catch (WorkflowException exception)
            {
                MessageManager.Show_Information(exception.Message);
                return new List<TriggerOptionClass>();
            }
        }
    }
}

/*
 * Turns a workflow's stored trigger option rows into typed trigger option objects for the desktop
 * engine, each carrying its row's raw stored value. The engine clears the trigger's option list
 * and refills it from this result before each workflow runs, so the returned order follows the
 * input rows.
 */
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
            // The try covers every row, so a WorkflowException raised while handling any row
            // discards the options already built for earlier rows.
            try
            {
                List<TriggerOptionClass> triggerOptionList = new List<TriggerOptionClass>();

                foreach (WorkflowTriggerOption option in dbWorkflowTriggerOptionList)
                {
                    TriggerOptionClass trigOpt = null;
                    // An id outside the enum still casts without error and lands in the default
                    // branch.
                    switch ((WorkflowTriggerOptionEnumList)option.TriggerOptionEnumId)
                    {
                        // These option classes take no constructor argument for the stored value,
                        // so it is copied onto Value after construction, unlike the action
                        // options, which receive it through their constructors.
                        case WorkflowTriggerOptionEnumList.Date_Property_Expired_Formula: trigOpt = new DatePropertyExpiredFormula(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Contains_Property_Type_And_Value_Filter: trigOpt = new ContainsPropertyTypeAndValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Contains_Property_Type_Filter: trigOpt = new ContainsPropertyTypeFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Contains_Property_Value_Filter: trigOpt = new ContainsPropertyValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Changed_Property_Value_Filter: trigOpt = new ChangedPropertyValueFilter(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Changed_Property_Type_Filter: trigOpt = new ChangedPropertyTypeFilter(); trigOpt.Value = option.Value; break;
                        // The saved search option is the only one that needs the current session.
                        case WorkflowTriggerOptionEnumList.Get_documents_from_saved_search_Id: trigOpt = new SavedSearchId(DesktopContextBase.CurrentSession); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.TakeUp_Folder_Path: trigOpt = new TakeUpFolderPath(); trigOpt.Value = option.Value; break;
                        case WorkflowTriggerOptionEnumList.Filename_Filter: trigOpt = new FilenameFilter(); trigOpt.Value = option.Value; break;
                        default:
                            // Unknown option ids are skipped silently rather than failing the
                            // whole trigger.
                            continue;
                    }

                    if (trigOpt == null) continue;

                    triggerOptionList.Add(trigOpt);
                }

                // For rows Filename_Filter, an unknown id and TakeUp_Folder_Path, the result holds
                // two items: the filename filter first, then the folder path.
                return triggerOptionList;
            }
            catch (WorkflowException exception)
            {
                // The caller gets an empty list, which looks the same as a workflow whose trigger
                // has no options at all.
                MessageManager.Show_Information(exception.Message);
                return new List<TriggerOptionClass>();
            }
        }
    }
}

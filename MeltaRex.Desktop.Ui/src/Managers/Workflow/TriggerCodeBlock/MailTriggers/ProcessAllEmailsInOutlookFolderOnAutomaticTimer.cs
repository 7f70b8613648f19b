/*
 * Tests an Outlook email, given as an OfficeDocInfo, against the type-and-value options of a
 * workflow run on an automatic timer. It also lists the enabled workflows the user can access that
 * use this trigger kind. ProcessOptionsAndCheckRequiredAreTrue gathers the type-and-value options
 * and hands them, with the email's property values, to IsCriteriaMet, which logs its result
 * through log4net. The filing and moving delegates are stored for callers and are not called here.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;


using System.Reflection;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers
{
    public class ProcessAllEmailsInOutlookFolderOnAutomaticTimer : TriggerClass
    {
        /// <summary>
        /// One log4net logger for the class, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProcessAllEmailsInOutlookFolderOnAutomaticTimer(OfficeDocInfo item, 
            Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> fileEmailDelgate, 
            Action<OfficeDocInfo, string> moveEmaillDelegate, 
            SessionBase state)
            : base(state)
        {
            this.WorkflowTriggerEnumData = WorkflowTriggerEnumList.Process_all_Emails_in_Outlook_Folder_on_Automatic_Timer;
            this.Name = "Process All Emails In Outlook Folder on Automatic Timer";
            FileEmailDelegate = fileEmailDelgate;
            MoveEmaillDelegate = moveEmaillDelegate;
            Item = item;

        }


        public OfficeDocInfo Item { get; set; }

        public Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> FileEmailDelegate { get; set; }

        public Action<OfficeDocInfo, string> MoveEmaillDelegate { get; set; }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            var containedValues = Item.PropValueAndTypes;

            List<TriggerOptionClass> containsPropertyTypeAndValues = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);
            // Only type-and-value options are checked, so other option kinds on the trigger do not
            // change the result.
            if (!IsCriteriaMet(containsPropertyTypeAndValues, containedValues))
                return false;



            return true;

        }

        private bool IsCriteriaMet(List<TriggerOptionClass> containedTypeAndValuesOptions, List<PropValueAndType> containedValues)
        {
            // An empty option list meets the criteria, so a workflow without such options passes
            // any email.
            if (containedTypeAndValuesOptions.Any())
            {
                // Options stay typed as TriggerOptionClass here; the first one the filter rejects
                // ends the loop with a logged false.
                foreach (var containedTypeAndValuesOption in containedTypeAndValuesOptions)
                    if (
                        !ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(_session, containedValues,
                            containedTypeAndValuesOption, _session.Current_User_ID))
                    {
                        Log.Info("IsCriteriaMet: false");
                        return false;
                    }
            }
            Log.Info("IsCriteriaMet: true");
            return true;
        }

        public List<MeltaRex.NetTiers.Entities.Workflow> GetWorkflows()
        {
            // Keeps only the enabled, accessible workflows whose stored trigger id equals this
            // trigger's enum value cast to short.
            return GetEnabledWorkflowsWithAccess().Where(val => val.TriggerEnumId == (short) WorkflowTriggerEnumList.Process_all_Emails_in_Outlook_Folder_on_Automatic_Timer).ToList();
        }
    }
}

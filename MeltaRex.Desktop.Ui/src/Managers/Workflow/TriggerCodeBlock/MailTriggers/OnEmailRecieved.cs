/*
 * Gates a workflow that fires when an email arrives. The email, held as an OfficeDocInfo, passes
 * only if it is not already filed and its property values satisfy every option of three filter
 * kinds attached to the trigger. The constructor stores the email and two delegates for filing and
 * moving it; this class only holds them for callers to invoke.
 * ProcessOptionsAndCheckRequiredAreTrue logs a debug line on entry and runs the type-and-value,
 * type and value filters in that order. It returns false at the first failure and logs a pass line
 * only when all of them succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;

using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Office;


namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers
{
    public class OnEmailRecieved : TriggerClass
    {
        public OnEmailRecieved(OfficeDocInfo item,  
            Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> fileEmailDelgate, 
            Action<OfficeDocInfo, string> moveEmaillDelegate,
            SessionBase state)
            : base(state)
        {
            this.Document = item;
            this.WorkflowTriggerEnumData = WorkflowTriggerEnumList.On_Email_Recieved;
            this.Name = "OnEmailRecieved";
            FileEmailDelegate = fileEmailDelgate;
            MoveEmaillDelegate = moveEmaillDelegate;

        }


        public OfficeDocInfo Document { get; set; }

        public Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> FileEmailDelegate { get; set; }

        public Action<OfficeDocInfo, string> MoveEmaillDelegate { get; set; }

        #region Functions

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            _session.UiController.Log(string.Format("Trigger OnEmailRecieved WorkflowId: {0} - processing",WorkflowId), ConsoleTypeEnum.Debug); 
            // An email already filed fails straight away, before any filter runs and without the
            // pass log line.
            if (Document.IsFiled) //has the email already been filed
            {
                
                return false;
            }

            //check if we have correct properties & values
            var containedValues = Document.PropValueAndTypes;

            // Every type-and-value option must match the email's values, and one mismatch fails
            // the trigger. FindAll keeps only instances of this filter, so the cast in the foreach
            // holds.
            List<TriggerOptionClass> containsPropertyTypeAndValues = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);

            if (containsPropertyTypeAndValues.Any())
            {
                //exists, we must filter propertytype
                foreach (ContainsPropertyTypeAndValueFilter containedTypeAndValuesOption in containsPropertyTypeAndValues)
                    if (!ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(DesktopContextBase.CurrentSession, containedValues, containedTypeAndValuesOption, _session.Current_User_ID))
                        return false;

            }

            List<TriggerOptionClass> containsPropertyTypeFilters = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeFilter);
            // A type filter passes when it returns at least one matching value from the email's
            // list; an empty result fails the trigger.
            if (containsPropertyTypeFilters.Any())
            {
                //exists, we must filter propertytype
                foreach (ContainsPropertyTypeFilter containedTypeAndValuesOption in containsPropertyTypeFilters)
                    if (!ContainsPropertyTypeFilter.FilterByContainsPropertyType(DesktopContextBase.CurrentSession, containedValues, containedTypeAndValuesOption).Any())
                        return false;

            }

            // Value filters return one bool per option and all must be true. As above, the filters
            // get the desktop's current session while the user id comes from this trigger's own
            // session.
            List<TriggerOptionClass> containsPropertyValueFilters = TriggerOptionList.FindAll(val => val is ContainsPropertyValueFilter);
            if (containsPropertyValueFilters.Any())
            {
                //exists, we must filter propertytype
                foreach (ContainsPropertyValueFilter containedTypeAndValuesOption in containsPropertyValueFilters)
                    if (!ContainsPropertyValueFilter.FilterByContainsPropertyValue(DesktopContextBase.CurrentSession, containedValues, containedTypeAndValuesOption, _session.Current_User_ID))
                        return false;

            }

            _session.UiController.Log(string.Format("Trigger OnEmailRecieved WorkflowId: {0} - pass", WorkflowId), ConsoleTypeEnum.Debug);
            return true;

        }
        #endregion
    }
}

/*
 * Decides whether a saved document should fire the workflow by running the trigger's property
 * filters against the document's property values. The constructor records the document, and
 * ProcessOptionsAndCheckRequiredAreTrue later reads its PropValueAndTypes, so the document must be
 * set before the check runs. Options of any other kind in TriggerOptionList are not consulted
 * here.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    public class AfterSavingADocumentIntoPelsaRioTrigger : TriggerClass
    {
        public AfterSavingADocumentIntoPelsaRioTrigger(Doc documentInfoAdded, SessionBase state)
            : base(state)
        {
            WorkflowTriggerEnumData = WorkflowTriggerEnumList.AfterSavingDocumentIntoPelsaRio;
            Name = "After adding a document to PelsaRio";
            DocumentInfoAdded = documentInfoAdded;
        }

        public Doc DocumentInfoAdded { get; set; }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            // The same list goes to every filter below, so all checks see one snapshot of the
            // document's properties.
            List<PropValueAndType> docPropTypeValuesList = DocumentInfoAdded.PropValueAndTypes;
            // Filters run grouped by kind: property type-and-value first, then type only, then
            // value only; the first failing option ends the check with false and skips every later
            // group.
            var containsPropertyTypeAndValueTriggersList = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);
            if (containsPropertyTypeAndValueTriggersList.Any())
            {
                foreach (
                    var containsPropertyTypeAndValueTrigger in
                        containsPropertyTypeAndValueTriggersList)
                {
                    if (
                        !ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(_session, docPropTypeValuesList, containsPropertyTypeAndValueTrigger,
                            _session.Current_User_ID))
                        return false;
                }
            }
            var containsPropertyTypeTriggersList = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeFilter);
            if (containsPropertyTypeTriggersList.Any())
            {
                foreach (var containsPropertyTypeTrigger in containsPropertyTypeTriggersList)
                {
                    // This filter returns the matching entries rather than a bool, so an empty
                    // result counts as a failure.
                    if (!ContainsPropertyTypeFilter.FilterByContainsPropertyType(_session, docPropTypeValuesList,
                        containsPropertyTypeTrigger).Any())
                        return false;
                }
            }
            var containsPropertyValueTriggersList = TriggerOptionList.FindAll(val => val is ContainsPropertyValueFilter);
            if (containsPropertyValueTriggersList.Any())
            {
                foreach (var containsPropertyValueTrigger in containsPropertyValueTriggersList)
                {
                    if (
                        !ContainsPropertyValueFilter.FilterByContainsPropertyValue(_session, docPropTypeValuesList,
                            containsPropertyValueTrigger, _session.Current_User_ID))
                        return false;
                }
            }
            // Reached when every filter passed or when there are no filter options at all, so a
            // trigger with no options always fires.
            return true;
        }
    }
}

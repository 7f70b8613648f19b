/*
 * Decides whether a workflow triggered after an index value changes should go ahead by testing the
 * one changed property value against the trigger's options. The constructor stores the index tool,
 * the changed value and the changed documents, and tags the trigger with its enum value and
 * display name. ProcessOptionsAndCheckRequiredAreTrue then applies at most one property-type
 * filter and every property-value filter, and returns false at the first one that does not match.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Controls.IndexTools;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    public class AfterIndexChangedTriggerClass : TriggerClass
    {
       

        internal AfterIndexChangedTriggerClass(UcIndexTool indexTool, PropValueAndType indexChanged, List<Doc> documentsChanged, SessionBase state)
            : base(state)
        {
            this.WorkflowTriggerEnumData = WorkflowTriggerEnumList.After_index_changed;
            this.Name = "After Index Changed";

            IndexTool = indexTool;
            IndexChanged = indexChanged;
            DocumentsChanged = documentsChanged;
        }

      

       

        public UcIndexTool IndexTool { get; set; }
        public PropValueAndType IndexChanged { get; set; }
        public List<Doc> DocumentsChanged { get; set; }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            // Find returns only the first property-type option, so any further property-type
            // options in the list are not consulted here.
            TriggerOptionClass containsPropertyTypeOption= this.TriggerOptionList.Find(val => val is ContainsPropertyTypeFilter);

            if (containsPropertyTypeOption != null)
            {
                
                //does the property have the type of property
                if (!ContainsPropertyTypeFilter.FilterByContainsPropertyType(DesktopContextBase.CurrentSession, new List<PropValueAndType>() { IndexChanged }, containsPropertyTypeOption).Any())
                    return false;
            }

            // Every value filter must pass. The changed value is wrapped in a one-item list
            // because the filter methods take a list. With no value filters the loop is skipped
            // and the method returns true.
            List<TriggerOptionClass> containsPropertyValueFilters = this.TriggerOptionList.FindAll(val => val is ContainsPropertyValueFilter);

            // FindAll kept only ContainsPropertyValueFilter instances, so the cast done by this
            // foreach holds for each item.
            foreach (ContainsPropertyValueFilter item in containsPropertyValueFilters)
            {                
                //does the property have the type of property
                if (!ContainsPropertyValueFilter.FilterByContainsPropertyValue(DesktopContextBase.CurrentSession, new List<PropValueAndType>() { IndexChanged }, item,DesktopContextBase.CurrentSession.Current_User_ID))
                    return false;
            }

            //finaly pass
            return true;

        }

       

    }
}

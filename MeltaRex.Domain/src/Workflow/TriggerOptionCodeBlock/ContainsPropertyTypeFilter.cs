/*
 * Implements the trigger option that passes when a document holds any value of one user-defined
 * property type. FilterByContainsPropertyType turns the option's Value text into a PropType
 * through PropValueUtility. It then returns the contained values of that type, matched by category
 * and system name, and callers treat an empty result as a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow.Engine;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class ContainsPropertyTypeFilter : TriggerOptionClass {
        internal PropType IndexType = null;

        public ContainsPropertyTypeFilter() {
            WorkflowTriggerOptionEnumData = NetTiers.Entities.WorkflowTriggerOptionEnumList.ContainsPropertyType;
        }

        public static List<PropValueAndType> FilterByContainsPropertyType(SessionBase session,
                                                                          List<PropValueAndType> containedValues,
                                                                          TriggerOptionClass containsPropertyTypeOption,
                                                                          PropType.PropertyDataTypeEnum? propTypeDataType = null) {
            var result = new List<PropValueAndType>();
            // The optional data type is passed through to the text lookup;
            // AfterIndexesSavedTriggerClass passes null for it.
            var type = PropValueUtility.GetUserDefinedPropTypeFromText(session, containsPropertyTypeOption.Value, false, propTypeDataType);
            result.AddRange(containedValues.FindAll(val => val.Property_Type_Category == type.Type_Category && val.Property_Type_System_Name == type.Type_System_Name));

            // Duplicates are removed before the count decides whether a pass or a failure is
            // logged.
            result = result.Distinct().ToList();
            if (result.Count == 0) {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeFilter has no values - failed", ConsoleTypeEnum.Warning);
            } else {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeFilter has values - pass", ConsoleTypeEnum.Workflow);
            }
            return result;
        }

        /// <summary>
        /// Matches on the numeric Property_Type_ID alone, unlike the category and system name
        /// comparison above.
        /// </summary>
        internal bool IsPropertyInTypeFilter(PropValueAndType IndexChanged, Int16 typeId) {
            if (IndexChanged.Property_Type_ID != typeId)
                return false;

            return true;
        }
    }
}

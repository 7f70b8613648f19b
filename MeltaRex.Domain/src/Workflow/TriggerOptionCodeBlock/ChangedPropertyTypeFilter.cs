/*
 * Keeps the changed property values whose property type matches the type named by a trigger
 * option's text. The static filter resolves that text to a user-defined property type through the
 * session and keeps every value carrying its type ID. The constructor only tags the instance with
 * its trigger option kind.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow.Engine;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock
{
    public class ChangedPropertyTypeFilter : TriggerOptionClass
    {
        #region properties

        internal PropType IndexType = null;

        #endregion

        #region construction

        public ChangedPropertyTypeFilter()
        {
            WorkflowTriggerOptionEnumData = NetTiers.Entities.WorkflowTriggerOptionEnumList.ChangedPropertyType;
        }

        public static List<PropValueAndType> FilterByChangedPropertyType(SessionBase session, List<PropValueAndType> changedValues
            , TriggerOptionClass changedPropertyTypeOption, PropType.PropertyDataTypeEnum? propTypeDataType)
        {
            var target = new List<PropValueAndType>();

            var foundPropType = PropValueUtility.GetUserDefinedPropTypeFromText(session,
                changedPropertyTypeOption.Value, false, propTypeDataType);

            // If no property type matches the option text, foundPropType is null and no values
            // are kept.
            if (foundPropType == null)
                return target;
            // Matching is by type ID alone. If the type appears more than once in the changed
            // values, each of those entries is kept.
            target.AddRange(changedValues.FindAll(val => val.Property_Type_ID == foundPropType.Type_ID));
            // Distinct drops repeated entries as judged by PropValueAndType's equality, so the
            // caller gets each matching value once.
            target = target.Distinct().ToList();
            return target;
        }

        #endregion
    }
}

/*
 * Sets a document's user-defined Start Date from its parent document. It prefers the parent's
 * Completed On value and falls back to the parent's Estimated Date only when no Completed On value
 * exists. With no parent, or no date found, the document is left unchanged. Otherwise the date is
 * logged, written as ISO 8601 text and saved.
 */
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using System;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX.Actions.Helpers
{
    class StartDateSetter
    {
        internal static void Execute(SessionBase session, Doc parentDoc, Doc doc)
        {
            DateTime? completedOnValue = null;
            if (parentDoc != null)
            {
                PropValueAndType completedOnPropValue = parentDoc.GetPropValueBySystemNameAndCategory("Completed On", PropType.EnumPropertyCategory.UserDefined);
                // The fallback depends on the property being present, not on its date. A Completed
                // On value with no date leaves completedOnValue null, so Estimated Date is not
                // tried and nothing is written.
                if (completedOnPropValue != null)
                {
                    completedOnValue = completedOnPropValue.Value_DateTime;
                }
                else
                {
                    PropValueAndType estimatedDateProp = parentDoc.GetPropValueBySystemNameAndCategory("Estimated Date", PropType.EnumPropertyCategory.UserDefined);
                    if (estimatedDateProp != null)
                    {
                        completedOnValue = estimatedDateProp.Value_DateTime;
                    }
                }

                if(completedOnValue!=null)
                {
                    // The property type comes from the cache held on the session's connection
                    // settings.
                    PropType startDatePropType = session.DbConnSettings.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Start Date");
                    session.UiController?.Log("Updating start date to " +completedOnValue.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601), ConsoleTypeEnum.Workflow);
                    doc.AddPropValue(session, completedOnValue.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601), (int)startDatePropType.Type_ID, true, false);
                    doc.SavePropValues(PropType.EnumPropertyCategory.UserDefined);
                }
              
            }
        }
    }
}

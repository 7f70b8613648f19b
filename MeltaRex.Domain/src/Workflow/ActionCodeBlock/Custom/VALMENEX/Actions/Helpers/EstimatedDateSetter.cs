/*
 * Keeps a document's user-defined Estimated Date in step with its Start Date and Estimated Days
 * values. If either source is missing, the start date has no value, or the days text is blank, the
 * Estimated Date values are cleared and saved. Otherwise the days are added to the start date, and
 * the result is written, saved and logged.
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
    class EstimatedDateSetter
    {
        public static void Execute(SessionBase session, Doc d1)
        {
            PropType estimatedDatePropType = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Estimated Date");
            PropValueAndType startDatePropValue= d1.GetPropValueBySystemNameAndCategory("Start Date", PropType.EnumPropertyCategory.UserDefined);
            PropValueAndType estimatedDaysPropValue = d1.GetPropValueBySystemNameAndCategory("Estimated Days", PropType.EnumPropertyCategory.UserDefined);
            // Estimated Days is read through its display text rather than a typed number, so both
            // the blank check and the parse below work on that string.
            if (startDatePropValue == null || !startDatePropValue.Value_DateTime.HasValue || estimatedDaysPropValue == null || String.IsNullOrWhiteSpace(estimatedDaysPropValue.Value_Display_Name))
            {
                d1.ClearPropValuesByTypeId(estimatedDatePropType.Type_ID);
                d1.SavePropValues(PropType.EnumPropertyCategory.UserDefined);
            }

            else
            {
                int days;
                // Text that is not a whole number, such as 2.5, returns here and leaves the stored
                // Estimated Date untouched, unlike the cleared case above.
                if (!int.TryParse(estimatedDaysPropValue.Value_Display_Name, out days))
                    return;

                // Start Date holds a date value here.
                string estimatedDateValue = startDatePropValue.Value_DateTime.Value.AddDays(days).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                d1.AddPropValue(session, estimatedDateValue, (int)estimatedDatePropType.Type_ID, true, false);
                d1.SavePropValues(PropType.EnumPropertyCategory.UserDefined);
                session.UiController?.Log("Updating estimated date to " + estimatedDateValue, ConsoleTypeEnum.Workflow);
            }

        }
    }
}

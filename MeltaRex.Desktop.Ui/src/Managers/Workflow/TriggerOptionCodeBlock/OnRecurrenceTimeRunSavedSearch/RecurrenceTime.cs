/*
 * Expands a weekly recurrence text into concrete times: day names joined by commas, then '+', then
 * a time of day. Each recognised day becomes the next occurrence of that weekday at that time, on
 * or after the start moment. GetWeeklyRecurrences returns ConvertTextToRecurrenceTimes' result as
 * is: null for malformed text, otherwise one entry per recognised day name, in input order and
 * unsorted, with repeated names giving repeated entries.
 */
using System.Collections.Generic;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock.OnRecurrenceTimeRunSavedSearch
{
    class RecurrenceTime : TriggerOptionClass
    {
        /// <summary>
        /// Only its date part seeds each candidate, while its full value, including the time,
        /// decides whether a candidate moves to the next week.
        /// </summary>
        internal DateTime _startDate;
        internal PropType IndexType = null;
        internal RecurrenceTime(string  value, DateTime startDate)
        {
            WorkflowTriggerOptionEnumData = WorkflowTriggerOptionEnumList.Recurrence_Time;
            Value = value;
            _startDate = startDate;
        }

        internal List<DateTime> GetWeeklyRecurrences()
        {
            return ConvertTextToRecurrenceTimes();
        }

        private List<DateTime> ConvertTextToRecurrenceTimes()
        {
            List<DateTime> lstRecurrenceTime = new List<DateTime>();
            string[] result = Value.Split(new[] {'+'});
            // Text without a '+' carries no time, so null rather than an empty list is returned;
            // anything after a second '+' is ignored.
            if (result.Length < 2) return null;
            TimeSpan timeString = new TimeSpan();
            if (!TimeSpan.TryParse(result[1].ToString(), out timeString)) return null;
            string[] instanceOfDay = result[0].Split(new[] {','});
            foreach (string day in instanceOfDay)
            {
                // Each candidate starts at midnight of the start date plus the parsed time, then
                // moves forward to the wanted weekday.
                DateTime dateTimeOfEachDay = new DateTime(_startDate.Year, _startDate.Month, _startDate.Day);
                dateTimeOfEachDay = dateTimeOfEachDay.Add(timeString);
                int numberOfDayToScheduleInWeek = 0;
                switch (day.ToUpper())
                {
                    case "MONDAY":
                        // Adding 7 before the modulo keeps the offset in 0–6: from a Wednesday (3)
                        // to Monday (1) gives (1-3+7)%7 = 5 days ahead.
                        numberOfDayToScheduleInWeek = ((int) DayOfWeek.Monday - ((int) dateTimeOfEachDay.DayOfWeek) + 7)%7;
                        break;
                    case "TUESDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Tuesday - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                    case "WEDNESDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Wednesday - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                    case "THURSDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Thursday - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                    case "FRIDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Friday  - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                   case "SATURDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Saturday - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                    case "SUNDAY":
                        numberOfDayToScheduleInWeek = ((int)DayOfWeek.Sunday - ((int)dateTimeOfEachDay.DayOfWeek) + 7) % 7;
                        break;
                    default:
                        // Unrecognised names are skipped; matching ignores case but not
                        // surrounding spaces, so "Monday, Friday" yields only Monday.
                        continue;
                }
                dateTimeOfEachDay = dateTimeOfEachDay.AddDays(numberOfDayToScheduleInWeek);
                // Only a zero-offset candidate can fall before the start. For a Wednesday 10:00
                // start and "Wednesday+09:00", the offset is 0 and 09:00 is earlier, so next
                // Wednesday at 09:00 is used.
                if (dateTimeOfEachDay < _startDate)
                    dateTimeOfEachDay = dateTimeOfEachDay.AddDays(7);
                lstRecurrenceTime.Add(dateTimeOfEachDay);

            }

            return lstRecurrenceTime;
        }
    }
}

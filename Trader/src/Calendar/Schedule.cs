using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Trader.Generics;

namespace Trader.Calendar
{
    /// <summary>
    /// Step sizes for a flat walk between a start and an end date.
    /// </summary>
    public enum ScheduleStep
    {
        Years, Months, Weeks, Days, Hours, Minutes, Seconds
    }
    /// <summary>
    /// Units for a nested walk inside each date produced by an outer walk.
    /// </summary>
    public enum ScheduleWalkThrough
    {
        Years, MonthsInYear, DaysInMonth, MinutesInHour, HoursInDay, SecondsInMinute,
        WeeksInMonth, DaysInWeek, WeeksInYear, DaysInYear
    }

    /// <summary>
    /// Walks dates by a step, keeping those that meet the Predicate (all of them when it is null).
    /// A flat schedule walks from CurrentStart to its end, both inclusive; a walk-through schedule
    /// walks, inside each date of an outer enumerable, the unit that starts at that date: the
    /// seven days from it for DaysInWeek, the month from it for DaysInMonth, and so on. Count
    /// limits apply to a flat walk, and to the walk inside each outer date.
    /// </summary>
    public class Schedule : IPredicatedReversibleIterator<DateTime>
    {
        private readonly ScheduleStep _step;
        private readonly ScheduleWalkThrough? _walkThrough;
        private readonly DateTime _end;

        public Schedule(ScheduleStep step, DateTime start, DateTime end)
        {
            _step = step;
            CurrentStart = start;
            _end = end;
        }

        public Schedule(ScheduleWalkThrough walkThrough)
        {
            _walkThrough = walkThrough;
            switch (walkThrough)
            {
                case ScheduleWalkThrough.Years: _step = ScheduleStep.Years; break;
                case ScheduleWalkThrough.MonthsInYear: _step = ScheduleStep.Months; break;
                case ScheduleWalkThrough.WeeksInMonth:
                case ScheduleWalkThrough.WeeksInYear: _step = ScheduleStep.Weeks; break;
                case ScheduleWalkThrough.DaysInMonth:
                case ScheduleWalkThrough.DaysInWeek:
                case ScheduleWalkThrough.DaysInYear: _step = ScheduleStep.Days; break;
                case ScheduleWalkThrough.HoursInDay: _step = ScheduleStep.Hours; break;
                case ScheduleWalkThrough.MinutesInHour: _step = ScheduleStep.Minutes; break;
                default: _step = ScheduleStep.Seconds; break;
            }
        }

        public Predicate<DateTime> Predicate { get; set; }

        public DateTime CurrentStart { get; set; }

        public static bool IsWeekDay(DateTime date)
        {
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

        public IEnumerator<DateTime> GetEnumerator()
        {
            return Walk(CurrentStart, _end, false).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerable<DateTime> GetEnumerator(int count)
        {
            return Walk(CurrentStart, _end, false).Take(count);
        }

        public IEnumerable<DateTime> GetEnumerator(IEnumerable<DateTime> enumerable)
        {
            return enumerable.SelectMany(date => WalkThrough(date, false));
        }

        public IEnumerable<DateTime> GetEnumerator(IEnumerable<DateTime> enumerable, int count)
        {
            return enumerable.SelectMany(date => WalkThrough(date, false).Take(count));
        }

        public IEnumerable<DateTime> GetEnumeratorReverse()
        {
            return Walk(CurrentStart, _end, true);
        }

        public IEnumerable<DateTime> GetEnumeratorReverse(int count)
        {
            return Walk(CurrentStart, _end, true).Take(count);
        }

        public IEnumerable<DateTime> GetEnumeratorReverse(IEnumerable<DateTime> enumerable)
        {
            return enumerable.SelectMany(date => WalkThrough(date, true));
        }

        public IEnumerable<DateTime> GetEnumeratorReverse(IEnumerable<DateTime> enumerable, int count)
        {
            return enumerable.SelectMany(date => WalkThrough(date, true).Take(count));
        }

        /// <summary>
        /// The walk inside one outer date: up to the end of the unit that starts at it (backwards,
        /// the same dates from the last), or, for a flat schedule, up to the schedule's end.
        /// </summary>
        private IEnumerable<DateTime> WalkThrough(DateTime date, bool reverse)
        {
            if (_walkThrough == null) return Walk(date, _end, reverse);
            DateTime unitEnd;
            switch (_walkThrough.Value)
            {
                case ScheduleWalkThrough.Years:
                case ScheduleWalkThrough.MonthsInYear:
                case ScheduleWalkThrough.WeeksInYear:
                case ScheduleWalkThrough.DaysInYear: unitEnd = date.AddYears(1); break;
                case ScheduleWalkThrough.DaysInMonth:
                case ScheduleWalkThrough.WeeksInMonth: unitEnd = date.AddMonths(1); break;
                case ScheduleWalkThrough.DaysInWeek: unitEnd = date.AddDays(7); break;
                case ScheduleWalkThrough.HoursInDay: unitEnd = date.AddDays(1); break;
                case ScheduleWalkThrough.MinutesInHour: unitEnd = date.AddHours(1); break;
                default: unitEnd = date.AddMinutes(1); break;
            }
            var dates = Walk(date, unitEnd.AddTicks(-1), false);
            return reverse ? dates.Reverse() : dates;
        }

        /// <summary>
        /// Forward from start, or back from end, by whole steps counted from that date, so a walk
        /// by months from 31 January gives 28 February and then 31 March.
        /// </summary>
        private IEnumerable<DateTime> Walk(DateTime start, DateTime end, bool reverse)
        {
            for (int i = 0; ; i++)
            {
                DateTime date = Step(reverse ? end : start, reverse ? -i : i);
                if (reverse ? date < start : date > end) yield break;
                if (Predicate == null || Predicate(date)) yield return date;
            }
        }

        private DateTime Step(DateTime date, int count)
        {
            switch (_step)
            {
                case ScheduleStep.Years: return date.AddYears(count);
                case ScheduleStep.Months: return date.AddMonths(count);
                case ScheduleStep.Weeks: return date.AddDays(7 * count);
                case ScheduleStep.Days: return date.AddDays(count);
                case ScheduleStep.Hours: return date.AddHours(count);
                case ScheduleStep.Minutes: return date.AddMinutes(count);
                default: return date.AddSeconds(count);
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Trader.Calendar
{
    /// <summary>
    /// Builds a walk level by level, from years down to hours:
    /// Cron.Years(2007, 2008).Month(1, 6).Day(1, 14).Where(...).Hour(9, 17). Each range is
    /// inclusive and is walked inside each date of the level above; Action is called with each
    /// date of the level it follows as the walk passes it, and Where filters that level's dates.
    /// Enumerating gives the dates of the last level.
    /// </summary>
    public class Cron : IEnumerable<DateTime>
    {
        private enum Level
        {
            Year, Month, Day, Hour
        }

        private readonly IEnumerable<DateTime> _dates;
        private readonly Level _level;

        private Cron(IEnumerable<DateTime> dates, Level level)
        {
            _dates = dates;
            _level = level;
        }

        public static Cron Years(int from, int to)
        {
            CheckRange(from, to, DateTime.MinValue.Year, DateTime.MaxValue.Year);
            return new Cron(new Schedule(ScheduleStep.Years, new DateTime(from, 1, 1), new DateTime(to, 1, 1)), Level.Year);
        }

        /// <summary>
        /// Years are the top level, so this always throws InvalidOperationException; start with
        /// Cron.Years.
        /// </summary>
        public Cron Year(int from, int to)
        {
            return Add(Level.Year, ScheduleWalkThrough.Years, from, to, 1, 9999, date => date.Year);
        }

        public Cron Month(int from, int to)
        {
            return Add(Level.Month, ScheduleWalkThrough.MonthsInYear, from, to, 1, 12, date => date.Month);
        }

        /// <summary>
        /// Days past the end of a month are skipped: Day(29, 31) gives 29 and 30 in April.
        /// </summary>
        public Cron Day(int from, int to)
        {
            return Add(Level.Day, ScheduleWalkThrough.DaysInMonth, from, to, 1, 31, date => date.Day);
        }

        public Cron Hour(int from, int to)
        {
            return Add(Level.Hour, ScheduleWalkThrough.HoursInDay, from, to, 0, 23, date => date.Hour);
        }

        public Cron Action(Action<DateTime> action)
        {
            return new Cron(_dates.Select(date =>
            {
                action(date);
                return date;
            }), _level);
        }

        public Cron Where(Predicate<DateTime> predicate)
        {
            return new Cron(_dates.Where(date => predicate(date)), _level);
        }

        public IEnumerator<DateTime> GetEnumerator()
        {
            return _dates.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private Cron Add(Level level, ScheduleWalkThrough walkThrough, int from, int to, int min, int max, Func<DateTime, int> part)
        {
            if (level <= _level)
                throw new InvalidOperationException(string.Format("{0} can't follow {1}: each level must be below the one before.", level, _level));
            CheckRange(from, to, min, max);
            var schedule = new Schedule(walkThrough) { Predicate = date => part(date) >= from && part(date) <= to };
            return new Cron(schedule.GetEnumerator(_dates), level);
        }

        private static void CheckRange(int from, int to, int min, int max)
        {
            if (from < min || to > max || from > to)
                throw new ArgumentException(string.Format("The range {0} to {1} must lie within {2} to {3}, in order.", from, to, min, max));
        }
    }
}

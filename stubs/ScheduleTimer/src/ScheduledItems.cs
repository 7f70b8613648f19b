// Stand-in for the ScheduleTimer library's schedules (the library is not served): a schedule
// gives the next time an event is due.
using System;

namespace Schedule
{
    public interface IScheduledItem
    {
        /// <summary>
        /// The first time the event is due strictly after the time given.
        /// </summary>
        DateTime NextRunTime(DateTime after);
    }

    public enum EventTimeBase
    {
        BySecond, ByMinute, Hourly, Daily, Weekly, Monthly
    }

    /// <summary>
    /// Due at the start, then every interval after it.
    /// </summary>
    public class SimpleInterval : IScheduledItem
    {
        private readonly DateTime _start;
        private readonly TimeSpan _interval;

        public SimpleInterval(DateTime start, TimeSpan interval)
        {
            _start = start;
            _interval = interval;
        }

        public DateTime NextRunTime(DateTime after)
        {
            if (after < _start) return _start;
            long intervals = (after - _start).Ticks / _interval.Ticks + 1;
            return _start.AddTicks(intervals * _interval.Ticks);
        }
    }

    /// <summary>
    /// Due once in each period of the base (second, minute, hour, day, week from Sunday, month
    /// from the 1st), the offset after the period's start: Daily with 10:15 is due every day at
    /// 10:15, Hourly with 10:15 at a quarter past each hour (the offset taken within the period).
    /// </summary>
    public class ScheduledTime : IScheduledItem
    {
        private readonly EventTimeBase _base;
        private readonly TimeSpan _offset;

        public ScheduledTime(EventTimeBase timeBase, TimeSpan offset)
        {
            _base = timeBase;
            _offset = offset;
        }

        public DateTime NextRunTime(DateTime after)
        {
            DateTime periodStart = PeriodStart(after);
            while (true)
            {
                DateTime next = periodStart.AddTicks(OffsetWithin(periodStart));
                if (next > after) return next;
                periodStart = NextPeriod(periodStart);
            }
        }

        private DateTime PeriodStart(DateTime time)
        {
            switch (_base)
            {
                case EventTimeBase.BySecond: return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
                case EventTimeBase.ByMinute: return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
                case EventTimeBase.Hourly: return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0);
                case EventTimeBase.Daily: return time.Date;
                case EventTimeBase.Weekly: return time.Date.AddDays(-(int)time.DayOfWeek);
                default: return new DateTime(time.Year, time.Month, 1);
            }
        }

        private DateTime NextPeriod(DateTime periodStart)
        {
            switch (_base)
            {
                case EventTimeBase.BySecond: return periodStart.AddSeconds(1);
                case EventTimeBase.ByMinute: return periodStart.AddMinutes(1);
                case EventTimeBase.Hourly: return periodStart.AddHours(1);
                case EventTimeBase.Daily: return periodStart.AddDays(1);
                case EventTimeBase.Weekly: return periodStart.AddDays(7);
                default: return periodStart.AddMonths(1);
            }
        }

        private long OffsetWithin(DateTime periodStart)
        {
            return _offset.Ticks % (NextPeriod(periodStart) - periodStart).Ticks;
        }
    }
}

/*
 * Turns a frequency and an optional start moment into a list of Schedule.ScheduledTime whose
 * single entry pairs the frequency with a time-of-day offset. Every supported case builds that
 * offset the same way, and an unsupported frequency throws.
 */
using System;
using System.Collections.Generic;

namespace ZendaRex.Helper.DateAndTime
{
  public class TimerScheduler
  {
    /// <summary>
    /// The result never holds more than one item, but it is returned as a list so callers get the
    /// same shape for every frequency.
    /// </summary>
    public static List<Schedule.ScheduledTime> GetSchedules(Schedule.EventTimeBase fequency, DateTime? startsAtTime)
    {
      var result = new List<Schedule.ScheduledTime>();

      switch (fequency)
      {
        case Schedule.EventTimeBase.BySecond:
          {
            // A null startsAtTime leaves the offset at TimeSpan.Zero, that is, midnight.
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              // Only the time of day is kept; the date and milliseconds are dropped, so a start of
              // 14:30:15.500 gives an offset of 14:30:15.
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.BySecond, startTime));
            break;
          }
        case Schedule.EventTimeBase.ByMinute:
          {
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.ByMinute, startTime));
            break;
          }
        case Schedule.EventTimeBase.Hourly:
          {
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.Hourly, startTime));
            break;
          }
        // The Daily, Weekly and Monthly cases differ only in the frequency passed on; the offset
        // logic is the same.
        case Schedule.EventTimeBase.Daily:
          {
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.Daily, startTime));
            break;
          }
        case Schedule.EventTimeBase.Weekly:
          {
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.Weekly, startTime));
            break;
          }
        case Schedule.EventTimeBase.Monthly:
          {
            var startTime = TimeSpan.Zero;
            if (startsAtTime.HasValue)
            {
              startTime = new TimeSpan(startsAtTime.Value.Hour, startsAtTime.Value.Minute, startsAtTime.Value.Second);
            }
            result.Add(new Schedule.ScheduledTime(Schedule.EventTimeBase.Monthly, startTime));
            break;
          }
        default:
          {
            // Values outside the six handled frequencies end here with an
            // ArgumentOutOfRangeException naming the parameter.
            throw new ArgumentOutOfRangeException("fequency");
          }
      }

      return result;
    }

    static void fakeTimer_Elapsed(Object sender, Schedule.ScheduledEventArgs e)
    {

    }

    static void timer_Elapsed(Object sender, Schedule.ScheduledEventArgs e)
    {

    }
  }
}

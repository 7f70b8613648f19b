/*
 * Produces the minute-level times of a recurrence over the next month. It uses a Trader.Calendar
 * schedule filtered by a predicate built from the recurrence settings; only the daily frequency
 * yields a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Trader.Calendar;
using DayOfWeek = System.DayOfWeek;

namespace ZendaRex.Helper.DateAndTime
{
  public class Scheduler
  {
    public enum UcRecurringFrequencyEnum
    {
      Daily,
      Monthly,
      Yearly,
    }

    public static List<DateTime> GetScheduleTimes(UcRecurringFrequencyEnum frequency, bool isRecurringEveryDays, List<DayOfWeek> days, bool isRecurringEveryMins, List<int> reccuringMinutes, bool isRecurringEveryHours, List<Int32> reccuringHours)
    {
      switch (frequency)
      {
        case UcRecurringFrequencyEnum.Daily:
          {
            return GetDailyDateTimes(isRecurringEveryDays, days, isRecurringEveryMins, reccuringMinutes, isRecurringEveryHours, reccuringHours);
          }
        case UcRecurringFrequencyEnum.Monthly:
          {
            // Monthly and Yearly fall through to return null, so callers must handle a null
            // result.
            break;
          }
        case UcRecurringFrequencyEnum.Yearly:
          {
            break;
          }
        default:
          {
            throw new ArgumentOutOfRangeException("frequency");
          }
      }

      return null;
    }

    /// <summary>
    /// every day, or few days, every few minutes, or specific minutes in an hour, every hour, or specific few hours:
    /// </summary>
    public static List<DateTime> GetDailyDateTimes(bool isRecurringEveryDays, List<DayOfWeek> recurringDays, bool isRecurringEveryMins, List<int> reccuringMinutes, bool isRecurringEveryHours, List<Int32> reccuringHours)
    {
      // The window runs from now to one month ahead.
      var start = DateTime.Now;
      var end = DateTime.Now.AddMonths(1);
      var schedule = new Trader.Calendar.Schedule(ScheduleStep.Minutes, start, end);
      // An isRecurringEvery flag set true lifts that restriction; set false, its list must contain
      // the time's minute, hour or weekday. For example, minutes 0 and 30 with hours and days
      // unrestricted keep every :00 and :30 in the window. A list that is checked must not be
      // null.
      schedule.Predicate = date =>
      {
        if (!isRecurringEveryMins)
        {
          if (!reccuringMinutes.Contains(date.Minute))
            return false;
        }
        if (!isRecurringEveryHours)
        {
          if (!reccuringHours.Contains(date.Hour))
            return false;
        }
        if (!isRecurringEveryDays)
        {
          if (!recurringDays.Contains(date.DayOfWeek))
            return false;
        }
        return true;
      };
      foreach (DateTime date in schedule)
      {
      }

      var list = schedule.ToList();

      return list;
    }
  }
}

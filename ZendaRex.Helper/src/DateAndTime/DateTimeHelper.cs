using System;

namespace ZendaRex.Helper.DateAndTime
{
  public class DateTimeHelper
  {
    public static string Universal_DateTime_Format_ISO8601
    {
      get { return "yyyy-MM-dd HH:mm:ss.fff"; }
    }

    public static string Default_DateTime_Format_ISO8601
    {
      get { return "yyyy-MM-dd HH:mm:ss.fff"; }
    }

    public static string FileFriendlyDateTimeFormatISO8601
    {
      get { return "yyyy-MM-dd HH-mm-ss-fff"; }
    }

    public static string Universal_DateTime_Format_Date_Only_ISO8601
    {
      get { return "yyyy-MM-dd"; }
    }

    public static string Universal_DateTime_Format_Time_Only_ISO8601
    {
      get { return "HH:mm:ss"; }
    }

    /// <summary>
    /// Round-trips through text, so any part the format drops is lost, e.g. format "yyyy-MM-dd"
    /// turns 2014-10-19 14:30 into 2014-10-19 00:00; a format TryParse cannot read throws instead.
    /// </summary>
    public static DateTime ConvertToCustomFormat(DateTime dt, string customFormat)
    {
      var result = new DateTime();
      if (!DateTime.TryParse(dt.ToString(customFormat), out result))
      {
        throw new System.Exception(string.Format("Cannot convert datetime to custom format: {0}", customFormat));
      }

      return result;
    }

    /// <summary>
    /// A supplied context is returned as given, time of day included; only the fallback is
    /// truncated to midnight.
    /// </summary>
    public static DateTime GetTodayStartDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        return dateTimeContext.Value;
      }
      else
      { return DateTime.Today.Date; }
    }
    public static String GetTodayStartDateString(DateTime? dateTimeContext)
    {
      return GetTodayStartDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// Always one day after the start value, so with a context of 2014-10-19 09:00 the end is
    /// 2014-10-20 09:00, not midnight.
    /// </summary>
    public static DateTime GetTodayEndDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        var origValue = dateTimeContext.Value;
        return origValue.AddDays(1);
      }
      else
      {
        var origValue = DateTime.Today;
        // DateTime.Today already has a zero time, so this line changes nothing.
        origValue = origValue.Date;//set to midnight
        return origValue.AddDays(1);
      }
    }

    public static string GetTodayEndDateString(DateTime? dateTimeContext)
    {
      return GetTodayEndDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// SUN <= 
    /// </summary>
    public static DateTime GetThisWeekStartDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        var backToStartOfWeek = 0 - (int)dateTimeContext.Value.DayOfWeek;//0 because you shouldn't remove any days, as it's Sunday, the 0 day of the week.
        var thisWeekStartsAt = dateTimeContext.Value.AddDays(backToStartOfWeek);

        return thisWeekStartsAt;
      }
      else
      {
        var backToStartOfWeek = 0 - (int)DateTime.Today.DayOfWeek;//0 because you shouldn't remove any days, as it's Sunday, the 0 day of the week.
        var thisWeekStartsAt = DateTime.Today.AddDays(backToStartOfWeek);

        return thisWeekStartsAt;
      }
    }

    public static string GetThisWeekStartDateString(DateTime? dateTimeContext)
    {
      return GetThisWeekStartDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// (End date only, not time of day. Time of day is 00:00:00).
    /// Will start week date, and add an additional week for end date.
    /// This is perfect for sql queries where you need that day inclusive.
    /// Example between 19/10/2014 - 26/10/2014
    /// </summary>
    public static DateTime GetThisWeekEndDate(DateTime? dateTimeContext)
    {
      var thisWeekEndAt = GetThisWeekStartDate(dateTimeContext).AddDays(7);

      return thisWeekEndAt;
    }

    public static string GetThisWeekEndDateString(DateTime? dateTimeContext)
    {
      return GetThisWeekEndDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// Always midnight on the 1st, whatever the time of day in the context.
    /// </summary>
    public static DateTime GetThisMonthStartDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        return new DateTime(dateTimeContext.Value.Year, dateTimeContext.Value.Month, 1);
      }
      else
      {
        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
      }
    }

    public static string GetThisMonthStartDateString(DateTime? dateTimeContext)
    {
      return GetThisMonthStartDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// End date only, not time of day. Time of day is 00:00:00.
    /// (January 13th will be stored as 1st Feb).
    /// Use this for building a date range
    /// </summary>
    public static DateTime GetThisMonthEndDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        var thisMonthStaysAt = new DateTime(dateTimeContext.Value.Year, dateTimeContext.Value.Month, 1).AddMonths(1);

        return thisMonthStaysAt;
      }
      else
      {
        var thisMonthStaysAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);

        return thisMonthStaysAt;
      }
    }

    public static string GetThisMonthEndDateString(DateTime? dateTimeContext)
    {
      return GetThisMonthEndDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    public static DateTime GetThisYearStartDate(DateTime? dateTimeContext)
    {
      if (dateTimeContext.HasValue)
      {
        return new DateTime(dateTimeContext.Value.Year, 1, 1);
      }
      else
      {
        return new DateTime(DateTime.Today.Year, 1, 1);
      }
    }

    public static string GetThisYearStartDateString(DateTime? dateTimeContext)
    {
      return GetThisYearStartDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }

    /// <summary>
    /// End date only, not time of day. Time of day is 00:00:00.
    /// (January 13th will be stored as next year).
    /// Use this for building a date range
    /// </summary>
    public static DateTime GetThisYearEndDate(DateTime? dateTimeContext)
    {
      // Throws ArgumentOutOfRangeException for a context in year 9999, as year 10000 cannot be
      // built.
      if (dateTimeContext.HasValue)
      {
        return new DateTime(dateTimeContext.Value.Year + 1, 1, 1);
      }
      else
      {
        return new DateTime(DateTime.Today.Year + 1, 1, 1);
      }
    }

    public static string GetThisYearEndDateString(DateTime? dateTimeContext)
    {
      return GetThisYearEndDate(dateTimeContext).ToString(Universal_DateTime_Format_ISO8601);
    }
  }
}

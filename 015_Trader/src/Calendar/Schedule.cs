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
}

/*
 * Builds a nested Schedule chain over years, months, hours, days and minutes, each level with its
 * own predicate. Alongside it runs a single minute-step Schedule over the same range, whose
 * predicate combines every level's condition. The chain is enumerated to the end and printed, and
 * the flat enumerator is advanced once for each chained date. Neither output is asserted, so the
 * test passes as long as nothing throws.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace Trader.Calendar.UnitTests
{
	[TestFixture]
	public class ScheduleBadChainingTests
	{
	
		#region Predicates
		
		private static Predicate<DateTime> leapYear = delegate(DateTime date)
		{
			return date.Year % 4 == 0;
		};

		private static Predicate<DateTime> oddMonth = delegate(DateTime date)
		{
			return (date.Month % 2) != 0;
		};

		/// <summary>
		/// Day / 7 == 3 holds for days 21 through 27 (21 / 7 = 3, 28 / 7 = 4), so this matches only
		/// Tuesdays and Thursdays in that span.
		/// </summary>
		private static Predicate<DateTime> thirdTuesdayAndThursday = delegate(DateTime date)
		{
			return (
				date.DayOfWeek == DayOfWeek.Tuesday
				||
				date.DayOfWeek == DayOfWeek.Thursday)
				&&
				date.Day / 7 == 3;
		};

		private static Predicate<DateTime> oddHour = delegate(DateTime date)
		{
			return (date.Hour % 2) != 0;
		};

		private static Predicate<DateTime> minutes10to15AndEven = delegate(DateTime date)
		{
			return date.Minute >= 10
				&& date.Minute <= 15
				&& date.Minute % 2 == 0;
		};
		#endregion
	
		#region CHAINING
		[Test]
		public void AdvancedBadChain1()
		{
			DateTime start = new DateTime(1990, 1, 1);
			DateTime end = new DateTime(2007, 1, 1);
			
			Schedule years = new Schedule(ScheduleStep.Years, start, end);
			years.Predicate = leapYear;
			
			Schedule months = new Schedule(ScheduleWalkThrough.MonthsInYear);
			months.Predicate = oddMonth;
			
			Schedule days = new Schedule(ScheduleWalkThrough.DaysInMonth);
			days.Predicate = thirdTuesdayAndThursday;
			
			Schedule hours = new Schedule(ScheduleWalkThrough.HoursInDay);
			hours.Predicate = oddHour;
			
			Schedule minutes = new Schedule(ScheduleWalkThrough.MinutesInHour);
			minutes.Predicate = minutes10to15AndEven;
			
			// Combines all five level predicates into one condition, so that a single minute walk
			// over the whole range can be compared with the nested chain.
			Schedule backminutes = new Schedule(ScheduleStep.Minutes, start, end){Predicate =
			delegate(DateTime date)
			{
				return date.Year % 4 == 0
					&& (date.Month) % 2 != 0
					&& (date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday)
					&& date.Day / 7 == 3
					&& date.Hour % 2 != 0
					&& date.Minute >= 10
						&& date.Minute <= 15
						&& date.Minute % 2 == 0;
			},
			};
			
			IEnumerator<DateTime> difference = backminutes.GetEnumerator();
			
			// The nesting is read from the inside out: years feeds months, months feeds hours,
			// hours feeds days, and days feeds minutes.
			foreach (DateTime difdate in
				minutes
				.GetEnumerator(
					days
					.GetEnumerator(
						hours
						.GetEnumerator(
							months
							.GetEnumerator(
								years
								)
							)
						)
					)
				)
			{
				Console.WriteLine(difdate.ToString("f"));
				// The return value of MoveNext is ignored. This call only advances the flat
				// enumerator in step with the chain.
				difference.MoveNext();
			}
		}
		#endregion
	} //end class
} //end namespace

/*
 * Exercises the fluent Cron chain, which starts from a year range and narrows it through month,
 * day and hour ranges with Where filters in between and Action callbacks at each level. Every
 * enumerated DateTime is checked against each range and filter, so any date outside them fails the
 * test. The Action methods only print to the console. BusinessDay and EvenDay are the same methods
 * passed to Where and used in the assertions, so the filter and the check cannot drift apart.
 */
using System;
using NUnit.Framework;

namespace Trader.Calendar.UnitTests
{
	[TestFixture]
	public class CronTests
	{
		[Test]
		public void Y07_08_M01_12_D1_31()
		{
			// Both Where filters come after Day, so a yielded date must be a weekday with an even
			// day number. Day 14 passes EvenDay because 14 % 2 is 0, while day 13 fails.
			foreach(DateTime date in Cron.Years(2007, 2008)
				.Action(ActionYear)
				.Month(1, 6)
				.Action(ActionMonth)
				.Day(1, 14)
				.Action(ActionDay)
				.Where(BusinessDay)
				.Where(EvenDay)
				)
			{
				Assert.GreaterOrEqual(date.Year, 2007);
				Assert.LessOrEqual(date.Year, 2008);
				Assert.GreaterOrEqual(date.Month, 1);
				Assert.LessOrEqual(date.Month, 6);
				Assert.GreaterOrEqual(date.Day, 1);
				Assert.LessOrEqual(date.Day, 14);
				Assert.IsTrue(EvenDay(date));
				Assert.IsTrue(BusinessDay(date));
			}
		}

		[Test]
		public void WORKTimeTable()
		{
			// Extends the previous chain with an Hour(9, 17) range and an hourly Action, then
			// repeats the same date assertions for each yielded value.
			foreach(DateTime date in Cron.Years(2007, 2008)
				.Action(ActionYear)
				.Month(1, 6)
				.Action(ActionMonth)
				.Day(1, 14)
				.Action(ActionDay)
				.Where(BusinessDay)
				.Where(EvenDay)
				.Hour(9, 17)
				.Action(ActionHour)
				)
			{
				Assert.GreaterOrEqual(date.Year, 2007);
				Assert.LessOrEqual(date.Year, 2008);
				Assert.GreaterOrEqual(date.Month, 1);
				Assert.LessOrEqual(date.Month, 6);
				Assert.GreaterOrEqual(date.Day, 1);
				Assert.LessOrEqual(date.Day, 14);
				Assert.IsTrue(EvenDay(date));
				Assert.IsTrue(BusinessDay(date));
			}
		}

		/// <summary>
		/// Day 32 is past the end of any month, so the day range must be rejected with
		/// ArgumentException. Assert.Throws passes the test only if this is thrown.
		/// </summary>
		[Test]
		public void DaysThrowArgumentException()
		{
			Assert.Throws<System.ArgumentException>(() =>
			{
				// Building the chain and enumerating it both happen inside the lambda, so the test
				// passes whether the out-of-range day is rejected when Day is called or on the
				// first iteration step.
				foreach(DateTime date in Cron.Years(2007, 2008)
					.Month(4, 5)
					.Day(29, 32)
					)
				{
					Assert.GreaterOrEqual(date.Year, 2007);
					Assert.LessOrEqual(date.Year, 2008);
				}
			});
		}

		[Test]
		public void DaysThrowInvalidOperationException()
		{
			Assert.Throws<System.InvalidOperationException>(() =>
			{
				// Year is chained after Month here, the reverse of the year-then-month order used
				// elsewhere. The test requires InvalidOperationException from either building or
				// enumerating this chain.
				foreach(DateTime date in Cron.Years(2007, 2008)
					.Month(4, 5)
					.Year(2007, 2008)
					)
				{
					Assert.GreaterOrEqual(date.Year, 2007);
					Assert.LessOrEqual(date.Year, 2008);
				}
			});
		}
		private void ActionFinal(DateTime date)
		{
			Console.WriteLine(date.ToString("f"));
		}
		
		private void ActionYear(DateTime date)
		{
			Console.WriteLine("YEAR    {0}", date.Year);
		}
		
		private void ActionMonth(DateTime date)
		{
			Console.WriteLine("\t\tMONTH    {0:MMMM}", date);
		}
		
		private void ActionDay(DateTime date)
		{
			Console.WriteLine("\t\t\tDAY   {0}   {1}", date.DayOfWeek, date.Day);
		}

		private void ActionHour(DateTime date)
		{ 
			// The h:m format drops leading zeros, so five past nine in the morning prints as 9:5
			// followed by the culture's AM designator.
			Console.WriteLine("{0:h:m tt}\t----", date);
		}

		private bool BusinessDay(DateTime day)
		{
			// Only the weekday is checked, so any Monday to Friday counts as a business day.
			return day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
		}

		private bool EvenDay(DateTime day)
		{
			return day.Day % 2 == 0;
		}
		private Predicate<DateTime> ComplexConstructedPredicate(int param1, int param2, int param3)
		{
			return delegate(DateTime date)
			{
				return date.Year >= param1
					&& (date.Year / param2) == 0
					&& (date.Year % param3) == 0;
			};
		}

	}

}

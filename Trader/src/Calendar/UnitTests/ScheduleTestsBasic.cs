/*
 * Walks a Schedule over small ranges for each step size (hours, minutes, days, months, weeks and
 * years), once unfiltered and once with an even-value predicate. Each test only sets up its range.
 * Walk builds the Schedule, counts the forward and reverse dates and requires the two counts to be
 * equal. WalkCount then rebuilds the Schedule and checks the limited enumerators for limits 1, 2,
 * 3 and 0. The dates themselves are only printed to the console; only their counts are asserted.
 */
using System;
using NUnit.Framework;

namespace Trader.Calendar.UnitTests
{
	[TestFixture]
	public class ScheduleTestsBasic
	{
		#region Predicates
		/// <summary>
		/// Returns true for years divisible by 2: 2000 passes, 2001 fails.
		/// </summary>
		private static Predicate<DateTime> oddYear = delegate(DateTime date)
		{
			return date.Year % 2 == 0;
		};		
		private static Predicate<DateTime> evenMonth = delegate(DateTime date)
		{
			return date.Month % 2 == 0;
		};
		
		private static Predicate<DateTime> evenDay = delegate(DateTime date)
		{
			return date.Day % 2 == 0;
		};
		
		/// <summary>
		/// Groups days of the year into seven-day blocks. Days 1 to 6 give block 0 and pass, days 7
		/// to 13 give block 1 and fail.
		/// </summary>
		private static Predicate<DateTime> evenWeek = delegate(DateTime date)
		{
			return date.DayOfYear / 7 % 2 == 0;
		};
		
		private static Predicate<DateTime> evenHour = delegate(DateTime date)
		{
			return date.Hour % 2 == 0;
		};
		
		private static Predicate<DateTime> evenMinute = delegate(DateTime date)
		{
			return date.Minute % 2 == 0;
		};
		#endregion
		
		#region HOURS
		[Test]
		public void Hours()
		{
			DateTime start = new DateTime(2007, 1, 1);
			// The range runs from 0:00 to 23:00. Even with the even-hour filter, the hours
			// strictly between the two ends (2, 4 and so on up to 22) give well over the 3 dates
			// that WalkCount's largest limit needs.
			DateTime end = new DateTime(2007, 1, 1,23,0,0);
			Walk(ScheduleStep.Hours, start, end);
		}

		[Test]
		public void Hours_Even()
		{
			DateTime start = new DateTime(2007, 1, 1);
			DateTime end = new DateTime(2007, 1, 1,23,0,0);
			Walk(ScheduleStep.Hours, start, end, evenHour);
		}
		#endregion
		#region MINUTES
		[Test]
		public void Minutes()
		{
			DateTime start = new DateTime(2007, 1, 1);
			// The range runs from 0:00 to 0:59 on the same day, so even-minute filtering still
			// leaves far more than 3 matches.
			DateTime end = new DateTime(2007, 1, 1,0,59,0);
			Walk(ScheduleStep.Minutes, start, end);
		}

		[Test]
		public void Minutes_Even()
		{
			DateTime start = new DateTime(2007, 1, 1);
			DateTime end = new DateTime(2007, 1, 1,0,59,0);
			Walk(ScheduleStep.Minutes, start, end, evenMinute);
		}
		#endregion
		#region DAYS
		[Test]
		public void Days()
		{
			DateTime start = new DateTime(2007, 1, 1);
			DateTime end = new DateTime(2007, 3, 1);
			Walk(ScheduleStep.Days, start, end);
		}
		
		[Test]
		public void Days_Even()
		{
			DateTime start = new DateTime(2007, 1, 1);
			DateTime end = new DateTime(2007, 3, 1);
			Walk(ScheduleStep.Days, start, end, evenDay);
		}
		#endregion
		#region MONTHS
		[Test]
		public void Months()
		{
			DateTime start = new DateTime(2006, 1, 1);
			DateTime end = new DateTime(2006, 12, 1);
			Walk(ScheduleStep.Months, start, end);
		}
		
		[Test]
		public void Months_Even()
		{
			DateTime start = new DateTime(2006, 1, 1);
			DateTime end = new DateTime(2006, 12, 1);
			Walk(ScheduleStep.Months, start, end, evenMonth);
		}
		#endregion
		#region WEEKS
		[Test]
		public void Weeks()
		{
			DateTime start =new DateTime(2007, 1, 1);
			DateTime end =new DateTime(2007, 4, 2);
			Walk(ScheduleStep.Weeks, start, end);
		}
		
		[Test]
		public void Weeks_Even()
		{
			DateTime start =new DateTime(2007, 1, 1);
			DateTime end =new DateTime(2007, 4, 2);
			Walk(ScheduleStep.Weeks, start, end, evenWeek);
		}
		#endregion
		#region YEARS
		[Test]
		public void Years()
		{
			Walk(ScheduleStep.Years, new DateTime(2000, 1, 1), new DateTime(2008, 1, 1));
		}
		
		[Test]
		public void Years_Even()
		{
			// With the even-year filter, 2002, 2004 and 2006 lie strictly inside 2000 to 2008.
			// That guarantees at least 3 matches for the reverse limit check, whether or not the
			// endpoints are included.
			Walk(ScheduleStep.Years, new DateTime(2000, 1, 1), new DateTime(2008, 1, 1), oddYear);
		}
		#endregion
		
		#region Helper Methods
		/// <summary>
		/// Passes a null predicate. It is stored in Schedule.Predicate unchanged, and the header is
		/// left without the Predicated tag.
		/// </summary>
		private void Walk(ScheduleStep step, DateTime start, DateTime end)
		{
			Walk(step, start, end, null);
		}
		
		private void Walk(ScheduleStep step, DateTime start, DateTime end, Predicate<DateTime> predicate)
		{
			Schedule schedule = new Schedule(step, start, end);
			schedule.Predicate = predicate;
			string predicateString = string.Empty;
			if(predicate != null)
			{
				predicateString = " Predicated";
			}
			//WALK forward
			Console.WriteLine("---------------------------------------------------------------------");
			Console.WriteLine("WALK Forward {0} from {1:f} to {2:f}{3}", step, start, end, predicateString);
			Console.WriteLine("---------------------------------------------------------------------");
			int count = 0;
			foreach(DateTime date in schedule)
			{
				count++;
				Console.WriteLine(date.ToString("f"));
			}
			Console.WriteLine("                                                                 WALKED Forward {0}", count);
			Console.WriteLine("---------------------------------------------------------------------");
			
			Console.WriteLine("WALK Reverse {0} from {1:f} to {2:f}{3}", step, end, start, predicateString);
			Console.WriteLine("---------------------------------------------------------------------");
			int reverse = 0;
			
			foreach(DateTime date in schedule.GetEnumeratorReverse())
			{
				reverse++;
				Console.WriteLine(date.ToString("f"));
			}
			Console.WriteLine("                                                                 WALKED Reverse {0}", reverse);
			// Reverse enumeration must visit as many dates as forward enumeration. The order of
			// the dates is only printed, not checked.
			Assert.AreEqual(count, reverse);
			
			// Each limit builds a fresh Schedule inside WalkCount, so no enumeration state from
			// the walks above carries over.
			WalkCount(step, start, end, 1, predicate);
			WalkCount(step, start, end, 2, predicate);
			WalkCount(step, start, end, 3, predicate);
			WalkCount(step, start, end, 0, predicate);
		} 
		
		/// <summary>
		/// Checks the limited enumerators on a new Schedule with the same step, range and
		/// predicate. The forward limit is treated as an upper bound, and the reverse limit as an
		/// exact count.
		/// </summary>
		private void WalkCount(ScheduleStep step, DateTime start, DateTime end, int count, Predicate<DateTime> predicate)
		{
			Schedule schedule = new Schedule(step, start, end);
			schedule.Predicate = predicate;
			string predicateString = string.Empty;
			if(predicate != null)
			{
				predicateString = " Predicated";
			}
			//WALK forward
			Console.WriteLine("---------------------------------------------------------------------");
			Console.WriteLine("WALK Forward  {0} from {1} to {2}{3} Limit Count {4}", step, start, end, predicateString, count);
			Console.WriteLine("---------------------------------------------------------------------");
			int fcount = 0;
			foreach(DateTime date in schedule.GetEnumerator(count))
			{
				fcount++;
				Console.WriteLine(date.ToString("f"));
			}
			Console.WriteLine("---------------------------------------------------------------------");
			
			Console.WriteLine("WALK Reverse {0} from {1} to {2} {3} Limit Count {4}", step, end, start, predicateString, count);
			Console.WriteLine("---------------------------------------------------------------------");
			int rcount = 0;
			
			foreach(DateTime date in schedule.GetEnumeratorReverse(count))
			{
				rcount++;
				Console.WriteLine(date.ToString("f"));
			}
			// The reverse walk must reach the limit exactly, so the range must hold at least count
			// matching dates. The forward walk only must not exceed the limit. With count 0, both
			// loops must stay empty.
			Assert.AreEqual(count, rcount);
			Assert.GreaterOrEqual(count, fcount);
			Assert.GreaterOrEqual(count, rcount);
		}
		#endregion
	}
}

/*
 * Repeats the basic Schedule walks, but every range reaches Schedule with its ends swapped, so
 * each walk and each limited walk must yield no dates. The tests pass start then end, while the
 * four-argument Walk names its second parameter end and its third start, so the Schedule is built
 * from the later date to the earlier one. WalkCount receives this already swapped pair and repeats
 * the check with limits 0 to 3. The chaining test builds its year and flat minute schedules in the
 * same reversed order and fails if any date is produced.
 */
using System;
using NUnit.Framework;

namespace Trader.Calendar.UnitTests
{
	[TestFixture]
	public class ScheduleBadDateParameterTests
	{
		#region Predicates
		
		private static Predicate<DateTime> leapYear = delegate(DateTime date)
		{
			return date.Year % 4 == 0;
		};

		/// <summary>
		/// Returns true for years divisible by 2: 2000 and 2002 pass, 2001 fails.
		/// </summary>
		private static Predicate<DateTime> oddYear = delegate(DateTime date)
		{
			return date.Year % 2 == 0;
		};

		private static Predicate<DateTime> evenMonth = delegate(DateTime date)
		{
			return date.Month % 2 == 0;
		};

		private static Predicate<DateTime> oddMonth = delegate(DateTime date)
		{
			return date.Month % 2 != 0;
		};

		private static Predicate<DateTime> evenDay = delegate(DateTime date)
		{
			return date.Day % 2 == 0;
		};

		/// <summary>
		/// Splits the year into seven-day blocks by day of year. Days 1 to 6 fall in block 0 and
		/// pass, days 7 to 13 fall in block 1 and fail, and days 14 to 20 pass again.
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

		/// <summary>
		/// Day / 7 == 3 holds only for days 21 through 27, so this accepts Tuesdays and Thursdays
		/// in that span.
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
			return date.Hour % 2 != 0;
		};

		private static Predicate<DateTime> minutes10to15AndEven = delegate(DateTime date)
		{
			return date.Minute >= 10
				&& date.Minute <= 15
				&& date.Minute % 2 == 0;
		};
		#endregion
		#region HOURS
		[Test]
		public void Hours()
		{
			// Start and end are 23 hours apart on the same day. After Walk swaps them, the
			// Schedule receives 23:00 as its start and midnight as its end.
			DateTime start = new DateTime(2007, 1, 1);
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
			Walk(ScheduleStep.Years, new DateTime(2000, 1, 1), new DateTime(2008, 1, 1), oddYear);
		}
		#endregion
		/// <summary>
		/// Passes a null predicate. It is stored in Schedule.Predicate as is, and the printed
		/// header is left without the Predicated tag.
		/// </summary>
		private void Walk(ScheduleStep step, DateTime start, DateTime end)
		{
			Walk(step, start, end, null);
		}

		/// <summary>
		/// This method takes end before start, while its callers pass start before end. As a result
		/// the Schedule on the next line is built with the caller's later date first, and the zero
		/// counts asserted below depend on that reversed range.
		/// </summary>
		private void Walk(ScheduleStep step, DateTime end, DateTime start, Predicate<DateTime> predicate)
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
			// Here start holds the caller's later date, so the header prints the range from the
			// later date to the earlier one.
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
			// The forward and reverse walks must agree, and both must be empty, because the
			// reversed range is expected to give no dates.
			Assert.AreEqual(count, reverse);
	
			Assert.AreEqual(0, reverse);
			Assert.AreEqual(0, count);
			
			// start and end are already swapped at this point, so each WalkCount builds the same
			// reversed Schedule. Limits 1 to 3 and 0 must all yield nothing.
			WalkCount(step, start, end, 1, predicate);
			WalkCount(step, start, end, 2, predicate);
			WalkCount(step, start, end, 3, predicate);
			WalkCount(step, start, end, 0, predicate);
		} 
		
		/// <summary>
		/// Enumerates a fresh Schedule with GetEnumerator(count) and GetEnumeratorReverse(count),
		/// and requires both to stay empty whatever the limit. In the basic tests, by contrast, the
		/// reverse walk must reach the limit exactly.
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
			Assert.AreEqual(0, rcount);
			Assert.AreEqual(0, fcount);
		}
		
		#region CHAINING
		[Test]
		public void AdvancedChainBad1()
		{
			DateTime start = new DateTime(1990, 1, 1);
			DateTime end = new DateTime(2007, 1, 1);
			
			// end is passed before start, giving the year Schedule a range from 2007 back to 1990.
			// The flat minute Schedule below is built the same way.
			Schedule years = new Schedule(ScheduleStep.Years, end, start);
			years.Predicate = leapYear;
			
			Schedule months = new Schedule(ScheduleWalkThrough.MonthsInYear);
			months.Predicate = oddMonth;
			
			Schedule days = new Schedule(ScheduleWalkThrough.DaysInMonth);
			days.Predicate = thirdTuesdayAndThursday;
			
			Schedule hours = new Schedule(ScheduleWalkThrough.HoursInDay);
			hours.Predicate = oddHour;
			
			Schedule minutes = new Schedule(ScheduleWalkThrough.MinutesInHour);
			minutes.Predicate = minutes10to15AndEven;
			
			Schedule backminutes = new Schedule(ScheduleStep.Minutes, end, start);
			backminutes.Predicate =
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
			};
			System.Collections.Generic.IEnumerator<DateTime> difference = backminutes.GetEnumerator();
			// The flat minute Schedule over the reversed range must produce nothing, even on its
			// first step.
			Assert.IsFalse(difference.MoveNext(), "Basic MoveNext");
			// The chain order here is years, months, days, hours, minutes. Because the outermost
			// year Schedule is reversed, no date may reach the loop body.
			foreach (  DateTime difdate in  
					minutes
					.GetEnumerator(
						hours
						.GetEnumerator(
							days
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
				Assert.Fail("Chain Iteration occured");
			}
		}
		#endregion
	} //end class
} //end namespace

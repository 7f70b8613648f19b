/*
 * Tests Schedule by nesting walk-through schedules. Each one expands every date from the next
 * outer schedule into the unit that starts at that date, then filters it. Some tests compare the
 * nested result with one flat schedule whose predicate joins all the filters. In those tests the
 * outer dates ascend and each inner unit stays inside its outer one, so both sequences are in
 * ascending order and can be matched element by element through an enumerator advanced by hand.
 * The other tests only check each date against the predicates or print the output.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace Trader.Calendar.UnitTests
{
    [TestFixture]
    public class ScheduleTestsChaining
    {
        /// <summary>
        /// Worked count: four leap years (1992, 1996, 2000, 2004) × six odd months × two days ×
        /// twelve odd hours × three minutes gives 1728 dates. The minute-stepping checker must
        /// reproduce each of them in the same order.
        /// </summary>
        [Test]
        public void AdvancedChain1()
        {
            DateTime start = new DateTime(1990, 1, 1);
            DateTime end = new DateTime(2007, 1, 1);
            // leap years
            Schedule scheduleMain = new Schedule(ScheduleStep.Years, start, end);
            scheduleMain.Predicate = (date) => { return (date.Year % 4) == 0; };
            // odd months of leap years
            Schedule scheduleMonth = new Schedule(ScheduleWalkThrough.MonthsInYear);
            // MonthsInYear walks twelve months from each outer date. The outer dates fall on 1
            // January, so these are calendar months, and the odd ones are January, March, May,
            // July, September and November.
            scheduleMonth.Predicate = (date) => { return ((date.Month % 2) != 0); };
            // tuesdays and thursdays of the 4th week
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInMonth);
            // Day / 7 == 3 holds only for days 21 to 27. Any seven consecutive days hold exactly
            // one Tuesday and one Thursday, so each selected month yields two days.
            scheduleDay.Predicate = (date) => { return ((date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday) && ((date.Day / 7) == 3)); };
            Schedule scheduleHours = new Schedule(ScheduleWalkThrough.HoursInDay);
            scheduleHours.Predicate = (date) => { return ((date.Hour) % 2) != 0; };
            Schedule scheduleMinutes = new Schedule(ScheduleWalkThrough.MinutesInHour);
            // Keeps minutes 10, 12 and 14 only.
            scheduleMinutes.Predicate = (date) => { return (date.Minute >= 10 && date.Minute <= 15 && (date.Minute % 2) == 0); };
            // all schedules should be met
            Schedule scheduleCheck = new Schedule(ScheduleStep.Minutes, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                return (date.Year % 4 == 0
                    && (date.Month % 2) != 0
                    && (date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday)
                    && ((date.Day / 7) == 3)
                    && (date.Hour % 2) != 0
                    && (date.Minute >= 10 && date.Minute <= 15 && (date.Minute % 2) == 0)
                    );
            };
            // The checker walks every minute from start to end and moves one match forward per
            // nested date. If the two sequences drift apart in order or content, the AreEqual on
            // Current fails.
            IEnumerator<DateTime> checker = scheduleCheck.GetEnumerator();
            // Read from the inside out: years feed months, months feed days, days feed hours,
            // hours feed minutes. Each call only composes SelectMany and iterator blocks, so
            // nothing is walked until the foreach pulls dates.
            foreach (DateTime date in scheduleMinutes.GetEnumerator(scheduleHours.GetEnumerator(scheduleDay.GetEnumerator(scheduleMonth.GetEnumerator(scheduleMain)))))
            {
                checker.MoveNext();
                Assert.IsTrue(scheduleMain.Predicate(date));
                Assert.IsTrue(scheduleMonth.Predicate(date));
                Assert.IsTrue(scheduleDay.Predicate(date));
                Assert.IsTrue(scheduleHours.Predicate(date));
                Assert.IsTrue(scheduleMinutes.Predicate(date));
                Assert.IsTrue(scheduleCheck.Predicate(date));
                Assert.AreEqual(checker.Current, date);
                Console.WriteLine(date.ToString("f"));
            }

        }

        [Test]
        public void AdvancedChain2()
        {
            DateTime start = new DateTime(2005, 1, 1);
            // A Years walk to 1 February 2007 yields 1 January of 2005, 2006 and 2007. The inner
            // walks are bounded by their own units, not by this end, so dates through November
            // 2007 are still produced.
            DateTime end = new DateTime(2007, 2, 1);
            // entire range
            Schedule scheduleMain = new Schedule(ScheduleStep.Years, start, end);
            // Feb and Oct and Nov only
            Schedule scheduleMonth = new Schedule(ScheduleWalkThrough.MonthsInYear);
            // Reduces to month 2, 10 or 11: the negated conjunction is true for February or
            // October, and the OR adds November.
            scheduleMonth.Predicate = (date) => { return (!((date.Month != 2) && (date.Month != 10)) || (date.Month == 11)); };
            // days 2-4 only
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInMonth);
            scheduleDay.Predicate = (date) => { return (date.Day >= 2 && date.Day <= 4); };
            // hours 14 and 22 only
            Schedule scheduleHours = new Schedule(ScheduleWalkThrough.HoursInDay);
            scheduleHours.Predicate = (date) => { return ((date.Hour == 14) || date.Hour == 22); };
            // 3, 10-13 min only
            Schedule scheduleMinutes = new Schedule(ScheduleWalkThrough.MinutesInHour);
            scheduleMinutes.Predicate = (date) => { return (date.Minute == 3 || (date.Minute >= 10 && date.Minute <= 13)); };
            // Expected total: 3 years × 3 months × 3 days × 2 hours × 5 minutes = 270 dates. Only
            // the predicates are asserted, not the count.
            foreach (DateTime date in scheduleMinutes.GetEnumerator(scheduleHours.GetEnumerator(scheduleDay.GetEnumerator(scheduleMonth.GetEnumerator(scheduleMain)))))
            {
                Assert.IsTrue(scheduleMonth.Predicate(date));
                Assert.IsTrue(scheduleDay.Predicate(date));
                Assert.IsTrue(scheduleHours.Predicate(date));
                Assert.IsTrue(scheduleMinutes.Predicate(date));
                Console.WriteLine(date.ToString("f"));
            }

        }

        [Test]
        public void BasicChain_Leap_OddMonth_TueThurOfWk3()
        {
            DateTime start = new DateTime(1990, 1, 1);
            DateTime end = new DateTime(2007, 1, 1);
            // year
            Schedule scheduleMain = new Schedule(ScheduleStep.Years, start, end);
            scheduleMain.Predicate = (date) => { return (date.Year % 4) == 0; };

            // month
            Schedule scheduleMonth = new Schedule(ScheduleWalkThrough.MonthsInYear);
            scheduleMonth.Predicate = (date) => { return ((date.Month % 2) != 0); };
            // day of the month
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInMonth);
            scheduleDay.Predicate = (date) => { return ((date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday) && ((date.Day / 7) == 3)); };

            // Steps by days because the chain stops at day level. The expected matches are 4 leap
            // years × 6 months × 2 days = 48.
            Schedule scheduleCheck = new Schedule(ScheduleStep.Days, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                return ((date.Year % 4) == 0
                    && (date.Month % 2) != 0
                    && (date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday)
                    && ((date.Day / 7) == 3)
                    );
            };
            IEnumerator<DateTime> checker = scheduleCheck.GetEnumerator();
            foreach (DateTime date in scheduleDay.GetEnumerator(scheduleMonth.GetEnumerator(scheduleMain)))
            {
                checker.MoveNext();
                Assert.IsTrue(scheduleMain.Predicate(date));
                Assert.IsTrue(scheduleMonth.Predicate(date));
                Assert.IsTrue(scheduleDay.Predicate(date));
                Assert.IsTrue(scheduleCheck.Predicate(date));
                Assert.AreEqual(checker.Current, date);
                Console.WriteLine(date.ToString("f"));
            }

        }

        [Test]
        public void BasicWalk_Leap_OddMonth_TueThurOfWk3()
        {
            DateTime start = new DateTime(1990, 1, 1);
            DateTime end = new DateTime(2007, 1, 1);
            // all schedules should be met
            Schedule scheduleCheck = new Schedule(ScheduleStep.Days, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                // Month % 2 == 1 selects the same months as != 0, since months run from 1 to 12.
                return ((date.Year % 4) == 0 && (date.Month % 2) == 1 && ((date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday)) && ((date.Day / 7) == 3));
            };
            foreach (var date in scheduleCheck)
            {
                Console.WriteLine(date.ToString("f"));
                Assert.IsTrue(scheduleCheck.Predicate(date));
            }
        }
        [Test]
        public void BasicWalk_Leap_SummerWinter_TueThurOfWk3()
        {
            DateTime start = new DateTime(1990, 1, 1);
            DateTime end = new DateTime(2007, 1, 1);
            // all schedules should be met
            Schedule scheduleCheck = new Schedule(ScheduleStep.Days, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                // Selects December and January through May.
                return (((date.Year % 4) == 0) && ((date.Month >= 12) || (date.Month <= 5)) && (((date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Thursday)) && ((date.Day / 7) == 3)));
            };
            foreach (var date in scheduleCheck)
            {
                Console.WriteLine(date.ToString("f"));
                Assert.IsTrue(scheduleCheck.Predicate(date));
            }
        }
        [Test]
        public void BinDays()
        {
            DateTime start = new DateTime(2007, 1, 1);
            DateTime end = new DateTime(2007, 6, 30);
            // all schedules should be met
            Schedule schedule = new Schedule(ScheduleStep.Days, start, end);
            schedule.Predicate = (date) =>
            {
                // Worked count for January to June 2007: each month has one Thursday in days
                // 21–27, giving 6. The months have 4, 4, 5, 4, 4 and 5 Fridays, one of them always
                // inside 21–27, which leaves 3+3+4+3+3+4 = 20 Fridays. 20 + 6 = 26.
                return ((date.Day / 7) == 3 ? date.DayOfWeek == DayOfWeek.Thursday : date.DayOfWeek == DayOfWeek.Friday);
            };
            int count = 0;
            foreach (var date in schedule)
            {
                Console.WriteLine(date.ToString("f"));
                Assert.IsTrue(schedule.Predicate(date));
                count++;
            }
            Assert.AreEqual(26, count);
        }
        [Test]
        public void WalkDaysIn52ndWeek()
        {
            DateTime start = new DateTime(2006, 12, 1);
            DateTime end = new DateTime(2007, 12, 31);
            // Outer dates are 1 December 2006 and 1 December 2007, so DaysInMonth expands only
            // those two Decembers.
            Schedule scheduleMain = new Schedule(ScheduleStep.Years, start, end);
            // all schedules in week 52 only
            Schedule scheduleChain2 = new Schedule(ScheduleWalkThrough.DaysInMonth);
            // Day of year 357 to 363, which in the non-leap years 2006 and 2007 is 23 to 29
            // December. The check schedule picks the same dates, but both lists are only printed,
            // not compared.
            scheduleChain2.Predicate = (date) => { return ((date.DayOfYear / 7) == 51); };
            // all Decembers, weeks 52 only
            Schedule scheduleCheck = new Schedule(ScheduleStep.Days, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                return ((date.Month == 12) && ((date.DayOfYear / 7) == 51));
            };
            Console.WriteLine(" ____________schedulebasic_____________ ");
            DateTime date2;
            foreach (var date in scheduleCheck)
            {
                date2 = date;
                Console.WriteLine(date2.ToString("f"));
            }
            Console.WriteLine(" ____________schedule2.GetEnumerator(schedule)_____________ ");
            foreach (var date in scheduleChain2.GetEnumerator(scheduleMain))
            {
                date2 = date;
                Console.WriteLine("           " + date2.ToString("f"));
            }
        }
        [Test]
        public void WalkDaysOf1stWeekOfDecember()
        {
            DateTime start = new DateTime(1990, 12, 1);
            DateTime end = new DateTime(2007, 12, 7);
            // start and end of range
            Schedule scheduleMain = new Schedule(ScheduleStep.Years, start, end);
            // all schedule should be met
            Schedule scheduleChain2 = new Schedule(ScheduleWalkThrough.DaysInWeek);
            // The Years walk from 1 December 1990 gives 18 outer dates up to 2007. DaysInWeek with
            // no predicate expands each into 1–7 December, 126 dates in all. This matches the flat
            // check, whose inclusive end is 7 December 2007.
            Schedule scheduleCheck = new Schedule(ScheduleStep.Days, start, end);
            scheduleCheck.Predicate = (date) =>
            {
                return (date.Month == 12 && date.Day < 8);
            };
            var checker = scheduleCheck.GetEnumerator();
            foreach (var date in scheduleChain2.GetEnumerator(scheduleMain))
            {
                checker.MoveNext();
                Console.WriteLine(date.ToString("f"));
                if (date != checker.Current) Console.WriteLine(" expected   " + checker.Current.ToString("f"));
                Assert.AreEqual(checker.Current, date);
            }
        }
        [Test]
        public void WalkWeeksMon_Sun()
        {
            DateTime start = new DateTime(2006, 1, 1);
            DateTime end = new DateTime(2007, 12, 31);
            // months, March only
            Schedule scheduleMain = new Schedule(ScheduleStep.Months, start, end);
            // Leaves outer dates 1 March 2006 and 1 March 2007.
            scheduleMain.Predicate = (date) => { return (date.Month == 3); };
            // weeks in March
            Schedule scheduleWeek = new Schedule(ScheduleWalkThrough.WeeksInMonth);
            // Without count, this would yield every Monday from each week start to a month later.
            // The count of 1 below keeps only the first.
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInMonth);
            scheduleDay.Predicate = (date) => { return (date.DayOfWeek == DayOfWeek.Monday); };
            // all schedule should be met
            Schedule scheduleFinal = new Schedule(ScheduleWalkThrough.DaysInWeek);
            Console.WriteLine(" -------Months------------");
            DateTime compare;
            foreach (var date in scheduleMain)
            {
                compare = date;
                Console.WriteLine(compare.ToString("f"));
            }
            Console.WriteLine(" ------Weeks------");
            foreach (var date in scheduleWeek.GetEnumerator(scheduleMain))
            {
                compare = date;
                Console.WriteLine(compare.ToString("f"));
            }
            Console.WriteLine(" -----Days--- predicated to Mondays----");
            // Each week start from WeeksInMonth (1, 8, 15, 22, 29 March) keeps only the first
            // Monday in the month walked from it. For 2006, where 1 March is a Wednesday, that
            // gives 6, 13, 20, 27 March and 3 April. The month from 29 March runs into April.
            foreach (var date in scheduleDay.GetEnumerator(scheduleWeek.GetEnumerator(scheduleMain), 1))
            {
                compare = date;
                Console.WriteLine(compare.ToString("f"));
            }
            Console.WriteLine(" -----Days-------");
            // DaysInWeek expands each of those Mondays to Monday through Sunday. The predicate
            // check marks where each printed week begins.
            foreach (var date in scheduleFinal.GetEnumerator(scheduleDay.GetEnumerator(scheduleWeek.GetEnumerator(scheduleMain), 1)))
            {
                compare = date;
                if (scheduleDay.Predicate(compare)) Console.WriteLine("New week-------");
                Console.WriteLine(compare.ToString("f"));
            }
        }
        [Test]
        public void WorkHoursToCurrentWeek()
        {
            DateTime start = new DateTime(2007, 1, 1);
            // Ending at Today makes the output depend on the day the test runs.
            DateTime end = DateTime.Today;
            // whole time
            Schedule scheduleMain = new Schedule(ScheduleStep.Weeks, start, end);
            // work week
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInWeek);
            scheduleDay.Predicate = (date) => { return Schedule.IsWeekDay(date); };
            // work hours
            Schedule scheduleHour = new Schedule(ScheduleWalkThrough.HoursInDay);
            // Hours 9 through 17 give nine slots per weekday.
            scheduleHour.Predicate = (date) => { return (date.Hour >= 9 && date.Hour <= 17); };
            foreach (var date in scheduleHour.GetEnumerator(scheduleDay.GetEnumerator(scheduleMain)))
            {
                // Prints a week header before Monday's first slot. Hour 9 starts a row with the
                // date, and hour 17 ends it.
                if (date.DayOfWeek == DayOfWeek.Monday && date.Hour == 9) { Console.WriteLine("Week-------{0} --------------{1}", (date.DayOfYear / 7), date.ToLongDateString()); }
                if (date.Hour == 9) { Console.Write("{0}\t\t", date.ToShortDateString()); }
                Console.Write("{0}\t", date.ToShortTimeString());
                if (date.Hour == 17) { Console.Write("\n"); }
            }
        }
        [Test]
        public void WorkHoursFromCurrentWeek()
        {
            DateTime start = new DateTime(2007, 1, 1);
            DateTime end = DateTime.Today;
            // whole time
            Schedule scheduleMain = new Schedule(ScheduleStep.Weeks, start, end);
            // work week
            Schedule scheduleDay = new Schedule(ScheduleWalkThrough.DaysInWeek);
            scheduleDay.Predicate = (date) => { return Schedule.IsWeekDay(date); };

            // work hours
            Schedule scheduleHour = new Schedule(ScheduleWalkThrough.HoursInDay);
            scheduleHour.Predicate = (date) => { return (date.Hour >= 9 && date.Hour <= 17); };
            // GetEnumeratorReverse steps back in whole weeks from today, so the outer dates fall
            // on today's weekday and descend. Only the outer walk is reversed: days and hours
            // inside each week still ascend. Unless today is a Monday, the Monday header therefore
            // appears inside a seven-day block.
            foreach (var date in scheduleHour.GetEnumerator(scheduleDay.GetEnumerator(scheduleMain.GetEnumeratorReverse())))
            {
                if (date.DayOfWeek == DayOfWeek.Monday && date.Hour == 9) { Console.WriteLine("Week-------{0} --------------{1}", (date.DayOfYear / 7), date.ToLongDateString()); }
                if (date.Hour == 9) { Console.Write("{0}\t\t", date.ToShortDateString()); }
                Console.Write("{0}\t", date.ToShortTimeString());
                if (date.Hour == 17) { Console.Write("\n"); }
            }
        }
	}
}

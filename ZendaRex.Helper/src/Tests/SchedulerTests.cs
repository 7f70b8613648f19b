using System;
using System.Collections.Generic;
using NUnit.Framework;
using ZendaRex.Helper.DateAndTime;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class SchedulerTests
    {
        /// <summary>
        /// Mondays at 9:00 and 9:30 over the coming month: every time meets the day, hour and
        /// minutes asked for, and the four or five Mondays give them (but for one cut at an end).
        /// </summary>
        [Test]
        public void DailyTimesMeetTheDaysHoursAndMinutes()
        {
            var times = Scheduler.GetScheduleTimes(Scheduler.UcRecurringFrequencyEnum.Daily,
                false, new List<DayOfWeek> { DayOfWeek.Monday },
                false, new List<int> { 0, 30 },
                false, new List<int> { 9 });

            Assert.GreaterOrEqual(times.Count, 7);
            foreach (var time in times)
            {
                Assert.AreEqual(DayOfWeek.Monday, time.DayOfWeek);
                Assert.AreEqual(9, time.Hour);
                Assert.That(time.Minute == 0 || time.Minute == 30);
            }
        }
    }
}

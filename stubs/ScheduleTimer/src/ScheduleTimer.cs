// Stand-in for the ScheduleTimer library's timer (the library is not served): raises Elapsed each
// time one of its schedules is due, on a thread-pool thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Schedule
{
    public delegate void ScheduledEventHandler(object sender, ScheduledEventArgs e);

    public class ScheduledEventArgs : EventArgs
    {
        public ScheduledEventArgs(DateTime eventTime)
        {
            EventTime = eventTime;
        }

        public DateTime EventTime { get; private set; }
    }

    public class ScheduleTimer
    {
        private readonly List<IScheduledItem> _jobs = new List<IScheduledItem>();
        private readonly object _lock = new object();
        private Timer _timer;
        private DateTime _lastRun;

        public event ScheduledEventHandler Elapsed;

        public object Tag { get; set; }

        public void AddEvent(IScheduledItem schedule)
        {
            lock (_lock) _jobs.Add(schedule);
        }

        public void ClearJobs()
        {
            lock (_lock) _jobs.Clear();
        }

        public void Start()
        {
            lock (_lock)
            {
                _lastRun = DateTime.Now;
                _timer = new Timer(OnTimer);
                ScheduleNext();
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                if (_timer != null) _timer.Dispose();
                _timer = null;
            }
        }

        private void ScheduleNext()
        {
            if (_timer == null || _jobs.Count == 0) return;
            DateTime next = _jobs.Min(job => job.NextRunTime(_lastRun));
            long wait = Math.Max(0, (long)(next - DateTime.Now).TotalMilliseconds);
            _timer.Change(wait, Timeout.Infinite);
        }

        /// <summary>
        /// Raises Elapsed once for each schedule that fell due since the last run, then waits for the
        /// next one.
        /// </summary>
        private void OnTimer(object state)
        {
            var due = new List<DateTime>();
            lock (_lock)
            {
                if (_timer == null) return;
                DateTime now = DateTime.Now;
                foreach (var job in _jobs)
                {
                    DateTime next = job.NextRunTime(_lastRun);
                    if (next <= now) due.Add(next);
                }
                _lastRun = now;
            }
            foreach (var time in due.OrderBy(val => val))
            {
                Elapsed?.Invoke(this, new ScheduledEventArgs(time));
            }
            lock (_lock) ScheduleNext();
        }
    }
}

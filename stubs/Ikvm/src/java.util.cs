// Stand-in for IKVM's java.util and java.text: the dates, time zones, stack and date formatting that
// the project calls, done with System.DateTime.
using System;
using System.Collections.Generic;
using System.Text;

namespace java.util
{
    public class Date
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private readonly long _time;

        public Date() : this((long)(DateTime.UtcNow - Epoch).TotalMilliseconds)
        {
        }

        /// <summary>The time given in milliseconds since 1970 (UTC).</summary>
        public Date(long time)
        {
            _time = time;
        }

        public long getTime()
        {
            return _time;
        }

        internal DateTime ToUtc()
        {
            return Epoch.AddMilliseconds(_time);
        }
    }

    public class Calendar
    {
        private readonly Date _time = new Date();

        public static Calendar getInstance()
        {
            return new Calendar();
        }

        public Date getTime()
        {
            return _time;
        }
    }

    public class TimeZone
    {
        internal TimeZoneInfo Info { get; private set; }

        public static TimeZone getDefault()
        {
            return new TimeZone { Info = TimeZoneInfo.Local };
        }
    }

    public class Stack
    {
        private readonly List<object> _items = new List<object>();

        public object push(object item)
        {
            _items.Add(item);
            return item;
        }

        public object pop()
        {
            var item = _items[_items.Count - 1];
            _items.RemoveAt(_items.Count - 1);
            return item;
        }

        public int size()
        {
            return _items.Count;
        }

        /// <summary>The item at index, counted from the bottom of the stack.</summary>
        public object elementAt(int index)
        {
            return _items[index];
        }
    }
}

namespace java.text
{
    using java.util;

    public class SimpleDateFormat
    {
        private readonly string _pattern;
        private TimeZoneInfo _zone = TimeZoneInfo.Local;

        public SimpleDateFormat(string pattern)
        {
            _pattern = pattern;
        }

        public void setTimeZone(java.util.TimeZone zone)
        {
            _zone = zone.Info;
        }

        /// <summary>
        /// Formats with the pattern's letters y, M, d, H, m and s as .NET does, text in single quotes
        /// as it stands, and Z as the zone's offset in the form +hhmm.
        /// </summary>
        public string format(Date date)
        {
            var time = TimeZoneInfo.ConvertTimeFromUtc(date.ToUtc(), _zone);
            var offset = _zone.GetUtcOffset(time);
            var result = new StringBuilder();
            for (int i = 0; i < _pattern.Length; i++)
            {
                char c = _pattern[i];
                if (c == '\'')
                {
                    int end = _pattern.IndexOf('\'', i + 1);
                    result.Append(_pattern, i + 1, end - i - 1);
                    i = end;
                }
                else if (c == 'Z')
                    result.Append((offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hhmm"));
                else if (char.IsLetter(c))
                {
                    int start = i;
                    while (i + 1 < _pattern.Length && _pattern[i + 1] == c) i++;
                    var run = _pattern.Substring(start, i - start + 1);
                    result.Append(time.ToString(run.Length == 1 ? "%" + run : run,
                        System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                    result.Append(c);
            }
            return result.ToString();
        }
    }
}

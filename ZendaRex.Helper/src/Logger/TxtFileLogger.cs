/*
 * Static logger that writes timestamped lines to a text file through System.Diagnostics.Trace, but
 * only while LoggingEnabled is true. Enable logging before calling CreateTxtFileLogger, because it
 * adds no file listener while logging is disabled. Every Log overload does nothing while logging
 * is disabled; otherwise each one passes the text to Write.
 */
using System;
using System.Diagnostics;

namespace ZendaRex.Helper.Logger
{
    public class TxtFileLogger
    {

        private static bool _loggingEnabled;
        private static DateTime _lastLog = DateTime.Now;

        public static bool LoggingEnabled
        {
            get
            {
                return _loggingEnabled;
            }
            set
            {
                _loggingEnabled = value;
            }
        }

        public static void CreateTxtFileLogger(string folder)
        {
            if (!_loggingEnabled)
            {
                return;
            }
            // "hh" with "tt" gives a 12-hour time plus AM/PM, so two calls within the same second
            // produce the same file name.
            var p = folder + "\\log - " + DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss-tt") + ".txt";

            var t = new TextWriterTraceListener(p);
            Trace.Listeners.Add(t);
            // With AutoFlush on, each line reaches the file without an explicit Flush.
            Trace.AutoFlush = true;
        }

        public static void Log(string message, int level)
        {
            if (!_loggingEnabled)
            {
                return;
            }
            Write(message);
        }

        public static void Log(string message, string level)
        {
            if (!_loggingEnabled)
            {
                return;
            }
            Write(message);
        }

        private static void Write(string message)
        {
            var now = DateTime.Now;
            var t = "TIME: " + now + " \t LOG: " + message;
            Trace.WriteLine(t);
            _lastLog = DateTime.Now;
        }

        public static void Log(string message)
        {
            if (!_loggingEnabled)
            {
                return;
            }
            Write(message);
        }

        public static void Log(string message, params string[] stringParams)
       {
           if (!_loggingEnabled)
           {
               return;
           }
           if (stringParams == null)
               throw new ArgumentNullException("stringParams");
           // Placeholders such as {0} are filled from stringParams. A placeholder index beyond the
           // supplied values makes string.Format throw FormatException.
           message = string.Format(message, stringParams);
           Write(message);
       }

    }
}

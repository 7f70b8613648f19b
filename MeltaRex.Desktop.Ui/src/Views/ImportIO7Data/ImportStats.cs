/*
 * Records the progress and errors of an import in two text files under the logs folder.
 * OpenAndWriteHeader must run first, because it creates both writers that the other methods use.
 * After that, WriteToFile adds lines to a main log that starts a new numbered file every so often,
 * and WriteToErrorFile adds lines to a single error file. WriteFinalStatsAndCloseFile or CloseFile
 * ends the run by closing both writers. When _writeToLogFile is false, every method returns at
 * once and writes nothing.
 */
using System;
using System.Globalization;
using System.IO;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.FolderPaths;

namespace MeltaRex.Desktop.Ui.Views.ImportIO7Data
{
    public class ImportStats
    {
        #region private properties
        internal string _errorFilename = string.Empty;

        private DateTime _dateTime;
        private int _entries;
        private StreamWriter _errorFile;
        private StreamWriter _file;
        /// <summary>
        /// Maximum number of lines a main log file takes before WriteToFile moves on to the next
        /// numbered file.
        /// </summary>
        private readonly int _maxEntries = 10000;
        /// <summary>
        /// Starts at 0, so the first file ends in "Log00". Each rollover adds one, and the "00"
        /// format pads it, so 3 becomes "Log03".
        /// </summary>
        private int _logFileNumber;
        public bool _writeToLogFile = true;
        #endregion

        public DateTime EndTime;
        public DateTime StartTime;

        /// <summary>
        /// Uses whatever the caller has set in StartTime and EndTime, because nothing in this class
        /// assigns them.
        /// </summary>
        public TimeSpan TotalTime { get { return EndTime.Subtract(StartTime); }}

        public void OpenAndWriteHeader()
        {
            if (!_writeToLogFile) return;

            // The timestamp is captured once, so every rolled-over log file and the error file
            // share the same "yyyy-MM-dd-hh-mm" part of their names.
            _dateTime = DateTime.Now;

            var filename = FolderPathsConsts.MeltaRexLogsFolder + "\\ImportStats-" + _dateTime.ToString("yyyy-MM-dd-hh-mm") + "Log" + _logFileNumber.ToString("00") + ".txt";
            _errorFilename = FolderPathsConsts.MeltaRexLogsFolder + "\\ImportStatsError" + _dateTime.ToString("yyyy-MM-dd-hh-mm") + ".txt";

            try
            {
                // Opens in append mode, so a second run started within the same minute adds to the
                // existing file rather than replacing it.
                _file = new StreamWriter(filename, true);
                _file.WriteLine("");
                _file.WriteLine("***************************************");
                _file.WriteLine("IMPORT STARTING - " + DateTime.Now.ToShortDateString());
                _file.WriteLine("***************************************");
                _file.WriteLine("");
                _file.Flush();

                _errorFile = new StreamWriter(_errorFilename, true);
                _errorFile.WriteLine("");
                _errorFile.WriteLine("***************************************");
                _errorFile.WriteLine("IMPORT STARTING - " + DateTime.Now.ToShortDateString());
                _errorFile.WriteLine("***************************************");
                _errorFile.WriteLine("");

                // Writes the current culture and its date patterns into the error file, which
                // gives context when dates in the imported data fail to parse.
                _errorFile.WriteLine("Server region: " + CultureInfo.CurrentCulture.EnglishName);
                _errorFile.WriteLine("Server regional short datetime format: " + CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                _errorFile.WriteLine("Server regional long datetime format: " + CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern);
                _errorFile.WriteLine("Server regional time datetime format: " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
                _errorFile.WriteLine("");
                _errorFile.Flush();
            }
            catch (Exception ex)
            {
                MessageManager.Show_Error("Could not write import stats to log");
                // Shows the message to the user and then rethrows, so the caller still sees the
                // original exception.
                throw;
            }
        }

        public void WriteToFile(string text)
        {
            if (!_writeToLogFile) return;

            try
            {
                // The counter goes up before the check. Calls 1 to 10000 go to Log00; call 10001
                // resets the count, closes that file and opens Log01 with the same timestamp.
                _entries++;
                if (_entries > _maxEntries)
                {
                    _entries = 0;
                    _logFileNumber++;
                    _file.Flush();
                    if (_file != null) _file.Close();
                    var filename = FolderPathsConsts.MeltaRexLogsFolder + "\\ImportStats-" + _dateTime.ToString("yyyy-MM-dd-hh-mm") + "Log" + _logFileNumber.ToString("00") + ".txt";
                    _file = new StreamWriter(filename, true);
                }
                _file.WriteLine(text);
                _file.Flush();
            }
            catch (Exception ex)
            {
                MessageManager.Show_Error("Could not write import stats to log");
                throw;
            }
        }

        public void WriteToErrorFile(string text)
        {
            if (!_writeToLogFile) return;

            try
            {               
                // Has no rollover, so all error lines from one run go into a single file.
                _errorFile.WriteLine(text);
                _errorFile.Flush();
            }
            catch (Exception ex)
            {
                MessageManager.Show_Error("Could not write import stats to log");
                throw;
            }
        }

        public void WriteFinalStatsAndCloseFile()
        {
            if (!_writeToLogFile) return;

            try
            {
                _file.WriteLine("");
                _file.WriteLine("Total time: " + TotalTime);
                _file.WriteLine("");
                _file.Flush();
                _errorFile.Flush();
            }
            catch (Exception ex)
            {
                MessageManager.Show_Error("Could not write import stats to log");
                throw;
            }
            finally
            {
                // The finally block closes both writers even when writing the totals throws.
                if (_file != null) _file.Close();
                if (_errorFile != null) _errorFile.Close();
            }
        }

        /// <summary>
        /// Closes both writers without writing the total time.
        /// </summary>
        internal void CloseFile()
        {
            if (!_writeToLogFile) return;

            if (_file != null) _file.Close();
            if (_errorFile != null) _errorFile.Close();
        }
    }
}

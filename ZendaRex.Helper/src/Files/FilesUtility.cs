/*
 * Waits on files by polling the disk every 500 ms (WAIT_TIME * 50), either until a file appears or
 * until it can be opened exclusively, within a time limit. The async wait polls with Task.Delay so
 * no thread blocks. Deleting and copying swallow every exception, and the copy reports failure as
 * false.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;


namespace ZendaRex.Helper.Files
{
    public static class FilesUtility
    {
        private const int WAIT_TIME = 10;

        public static void TryDeleteFileOnDisk(this String path)
        {
            try
            {
                // File.Delete does not throw when the file is missing; any other error, such as a
                // locked file, is ignored.
                File.Delete(path);
            }
            catch (Exception)
            {
            }
        }

        public static void WaitTillFileIsCreated(String path)
        {
            // With WAIT_TIME = 10 the limit is 10 * 1000 = 10,000 ms, checked every 500 ms, so
            // about 20 checks.
            if (File.Exists(path))
                return;
            var t1 = DateTime.Now;
            while ((!File.Exists(path)) &&
                   (DateTimeOffset.Now.Subtract(t1).TotalMilliseconds < (WAIT_TIME * 1000)))
            {
                Thread.Sleep(WAIT_TIME * 50); //wait 1/2 second
            }
        }

        public static bool WaitTillFileIsClosed(String path, int timeOutSecs)
        {
            var t1 = DateTime.Now;
            // The loop stops when the file disappears, becomes openable exclusively, or
            // timeOutSecs passes; 0 is passed so a newly created file is not treated as still
            // open.
            while (File.Exists(path) &&
                   (!IsFileClosed(path, 0)) &&
                   (DateTimeOffset.Now.Subtract(t1).TotalMilliseconds < (timeOutSecs * 1000)))
            {
                Thread.Sleep(WAIT_TIME * 50); //wait 1/2 second
            }
            return true;
        }


        public static bool IsFileClosed(String path, double secondsWaitBeforeCheck)
        {
            FileStream fs = null;
            try
            {
                var info = new FileInfo(path);
                // A file created less than secondsWaitBeforeCheck seconds ago counts as open; for
                // example, with 2 a file made 1 s ago returns false without being opened.
                if (info.CreationTime > DateTime.Now.AddSeconds(-secondsWaitBeforeCheck))
                    return false;

                // FileShare.None fails if any other handle is open, and the catch also turns a
                // missing file or denied access into false.
                fs = info.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);

            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return true;
        }

        private static void WaitTillFileIsCreated(String path, int timeOutSeconds)
        {
            if (File.Exists(path))
                return;

            var t1 = DateTime.Now;

            while ((!File.Exists(path)) &&
                   (DateTimeOffset.Now.Subtract(t1).TotalMilliseconds < (timeOutSeconds * 1000)))
            {
                Thread.Sleep(WAIT_TIME * 50);
            }
        }

        /// <summary>
        /// The returned task ends when the file exists or the timeout has passed. Its awaits do not
        /// return to the caller's thread, so a caller may wait on it from the UI thread.
        /// </summary>
        public static async Task WaitTillFileIsCreated_Async(String path, int timeOutSeconds)
        {
            if (File.Exists(path))
                return;

            var returnStatus = await HandleFile_Async(path, timeOutSeconds).ConfigureAwait(false);




        }

        /// <summary>
        /// Polls with Task.Delay rather than Thread.Sleep, so no thread is held during the wait.
        /// </summary>
        static async Task<int> HandleFile_Async(String path, int timeOutSeconds)
        {
            var startTime = DateTime.Now;

            while ((!File.Exists(path)) &&
        (DateTimeOffset.Now.Subtract(startTime).TotalMilliseconds < (timeOutSeconds * 1000)))
            {
                await Task.Delay(WAIT_TIME * 50).ConfigureAwait(false);
            }
            return 1;
        }



        public static bool CopyFileToNewLocation(this string path, string newPath)
        {
            try
            {

                // FileShare.ReadWrite lets the source be read even while another process has it
                // open for writing.
                using (var sourceStream = new FileStream(path,
                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // FileMode.Create truncates an existing target before the copy is written.
                    using (var destinationStream = new FileStream(newPath, FileMode.Create, FileAccess.Write))
                    {
                        sourceStream.CopyTo(destinationStream);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }




    }
}

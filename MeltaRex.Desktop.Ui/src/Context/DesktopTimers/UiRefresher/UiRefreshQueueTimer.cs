/*
 * Runs UI refresh jobs that are queued from any thread. Callers add jobs through the two
 * _OnMainThread methods under a lock on the list. A System.Windows.Forms.Timer, started by
 * StartRefreshQueue, drains the list in order every two seconds. Because that timer raises Tick
 * through the message loop, the form refreshes run on the UI thread and not on the thread that
 * queued the job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZendaRex.Helper.Desktop;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.UserInfo;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Context.DesktopTimers.UiRefresher
{
    class UiRefreshQueueTimer
    {

        /// <summary>
        /// The list is also the lock object that producers and the tick share.
        /// </summary>
        internal static List<RefreshJob> UiRefreshJobQueue = new List<RefreshJob>();
        internal static System.Windows.Forms.Timer _refreshTimer = new System.Windows.Forms.Timer();

       

       
        
        internal static void StartRefreshQueue()
        {
            _refreshTimer.Interval = 2000;
            _refreshTimer.Tick += _refreshTimer_Tick;
            _refreshTimer.Start();
        }

        private static void _refreshTimer_Tick(object sender, EventArgs e)
        {
            // A single tick drains the whole queue, including jobs added while earlier jobs run.
            // The lock is not held during a handler, so producers are not blocked.
            while (true)
            {
                RefreshJob current;
                lock (UiRefreshJobQueue)
                {
                    if (!UiRefreshJobQueue.Any())
                        break;
                    // The job is read but not removed yet. If a handler throws, the job stays at
                    // the front and the next tick tries it again; an unknown type throws the same
                    // way.
                    current = UiRefreshJobQueue[0];
                }

                switch (current.type)
                {
                    case RefreshTypeEnum.DocUpdated:
                        DocUpdated();
                        break;
                    case RefreshTypeEnum.NotificationRecieved:
                        NotificationRecieved();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                lock (UiRefreshJobQueue)
                {
                    UiRefreshJobQueue.RemoveAt(0);
                }
            }
        }

        private static void NotificationRecieved()
        {
            NotificationsManager.ShowNotification("Notification Recieved", string.Empty);
        }

       

        internal static void ShowNewDocSaved_OnMainThread()
        {
            // Only the type is set; the doc field is left null, and the DocUpdated handling does
            // not use it.
            var job = new RefreshJob() { type = RefreshTypeEnum.DocUpdated};
            lock (UiRefreshJobQueue)
            {
                UiRefreshJobQueue.Add(job);
            }
        }

        internal static void ShowNewNotificationReceived_OnMainThread()
        {
            var job = new RefreshJob() { type = RefreshTypeEnum.NotificationRecieved };
            lock (UiRefreshJobQueue)
            {
                UiRefreshJobQueue.Add(job);
            }
        }

        /// <summary>
        /// Refreshes the version history, the document view and every search window, so a newly
        /// saved version shows up in each of them.
        /// </summary>
        internal static void DocUpdated()
        {
            FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
            FormManager.Full_Refresh_Form_DockContent_DocumentView(true,true);
            FormManager.Full_Refresh_All_Form_DockContent_Search();
        }
        
        
        
        
    }
}

/*
 * Tracks which background workers are running, in one static list guarded by a single lock, so
 * workers can register when they start and deregister when they finish from any thread. Queries
 * match workers by type name. An exit check lists the names of running workers and asks the user
 * whether to quit anyway.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers;

namespace MeltaRex.Desktop.Ui.Context
{
    internal class BackgroundWorkerManager
    {
        static readonly object BackgroundWorkerLock=new object();
        static List<BaseBackgroundWorker> RunningBackgroundWorkers = new List<BaseBackgroundWorker>();
        public static void AddRunningWorker(BaseBackgroundWorker worker) { lock (BackgroundWorkerLock) { RunningBackgroundWorkers.Add(worker); }}
        public static void RemoveRunningWorker(BaseBackgroundWorker worker) { lock (BackgroundWorkerLock) { RunningBackgroundWorkers.Remove(worker); }}
        /// <summary>
        /// Compares only the simple type name, without the namespace, so two worker types sharing a
        /// name in different namespaces count as the same.
        /// </summary>
        public static bool IsObjTypeRunning(Type type) { lock (BackgroundWorkerLock) { return RunningBackgroundWorkers.Exists(val => val.GetType().Name == type.Name); }}
        /// <summary>
        /// Each type is checked under its own lock entry, so the three checks are not one atomic
        /// snapshot of the list.
        /// </summary>
        public static bool IsTakeUpRelatedBackgroundWorkersRunning() {if (IsObjTypeRunning(typeof(AddDocumentBackgroundWorker)) || IsObjTypeRunning(typeof(LoadComFilesBackgroundWorker)) || IsObjTypeRunning(typeof(AddComFilesBackgroundWorker))) return true;return false;}
        /// <summary>
        /// Returns true only when workers are running and the user answers No. It returns false
        /// when the list is empty or the user answers Yes. The empty check and the name gathering
        /// below take the lock separately, so the list can change between them.
        /// </summary>
        public static bool CheckOtherTasksAreStillRunning() { lock (BackgroundWorkerLock) { if (RunningBackgroundWorkers.Count == 0) return false;}
            string workersStillRunning = string.Empty;
            // The name list is built under the lock, so a worker finishing at this
            // moment waits until the list has been read.
            lock (BackgroundWorkerLock) { RunningBackgroundWorkers.ForEach(val =>{ workersStillRunning = workersStillRunning + val.Name + " ";}); }
            if (MessageManager.Show_Question_YesNo("MeltaRex is currently processing tasks. Workers running are:  " + workersStillRunning + ". Do you wish to exit anyway?.") == DialogResult.No) return true;return false;
        }
    }
}

/*
 * Starts a process from a path, and kills all running processes that have a given name.
 */
using System.Diagnostics;

namespace ZendaRex.Helper.Processes
{
    /// <summary>
    /// used to open new process such as msword.exe etc.
    /// </summary>
    public class ProcessesHelper
    {
        public static void OpenProcess(string path)
        {
            // Only FileName is set, so the process starts with no arguments and the Process object
            // is not kept.
            System.Diagnostics.Process simProc = new System.Diagnostics.Process();
            simProc.StartInfo.FileName = path;
            simProc.Start();
        }
        public static void CloseProcess(string processName)
        {
            // Every running process with this name is killed, not only ones started by
            // OpenProcess. The name is given without the .exe extension, and if nothing matches,
            // nothing happens.
            System.Diagnostics.Process[] AllProc = System.Diagnostics.Process.GetProcessesByName(processName);
            foreach (System.Diagnostics.Process p in AllProc)
            {
                p.Kill();
            }
        }
    }
}

/*
 * Watches documents that are open as local files and writes their edits back to the store. Two
 * System.Timers timers share the Open_File_Save_Poll interval. OpenedFileTimerTick compares each
 * file's disk write time with its recorded time and flags the files that changed.
 * RunOpenFileUpdater takes the flagged files through the checks in UpdateIfChanged, saves each one
 * as a new version or over the current one, and then drops files whose local copy is closed.
 * SetupTimers must run before StartAllTimers, because it attaches the handlers and leaves both
 * timers disabled. Entries are removed from OpenedFiles under _openedFilesLock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.OpenFile;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserInfo;
using System.Timers; 

namespace MeltaRex.Desktop.Ui.Context.DesktopTimers
{
    internal class OpenFileTimer
    {
        private SessionBase _session;
        /// <summary>
        /// Files being watched. The detection tick sets HasLastWriteTimeChanged on these entries,
        /// the updater pass saves them, and both handlers and ClearTempOpenFiles remove entries
        /// from the list.
        /// </summary>
        public List<OpenFile> OpenedFiles = new ZendaRexList<OpenFile>();
        /// <summary>
        /// Detection timer, which only sets flags; _fileUpdateTimer below runs the save passes that
        /// act on those flags.
        /// </summary>
        private System.Timers.Timer _openedFileTimer = new System.Timers.Timer();
        private System.Timers.Timer _fileUpdateTimer = new System.Timers.Timer();
        /// <summary>
        /// Held for the whole detection scan and for every removal, so a removal from one handler
        /// cannot shift the indexes the scan is walking.
        /// </summary>
        private readonly object _openedFilesLock = new object();

        internal OpenFileTimer(SessionBase session)
        {
            _session = session;
        }

        public System.Timers.Timer OpenedFileTimer
        {
            get { return _openedFileTimer; }
            set { _openedFileTimer = value;} 
        }

        /// <summary>
        /// Both intervals are in milliseconds, because System.Timers.Timer.Interval uses that unit.
        /// </summary>
        internal void SetupTimers()
        {
            _openedFileTimer.Interval = _session.UserProfileSettings.Open_File_Save_Poll;
            _openedFileTimer.Elapsed += OpenedFileTimerTick;
            _openedFileTimer.Enabled = false;
            

            _fileUpdateTimer.Interval = _session.UserProfileSettings.Open_File_Save_Poll;
            _fileUpdateTimer.Elapsed += RunOpenFileUpdater;
            _fileUpdateTimer.Enabled = false;

            // Starts the queue that later runs the DocUpdated jobs added by SaveToNewVersion, so
            // it has to be running before any save can refresh the views.
            UiRefresher.UiRefreshQueueTimer.StartRefreshQueue();
        }

        internal void RunOpenFileUpdater(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped for the whole pass so a slow save or an open dialog cannot
            // start an overlapping pass; it restarts when the pass ends.
            _fileUpdateTimer.Enabled = false;
            _fileUpdateTimer.Stop();
            // The settings are read on each pass, so a changed profile or system setting takes
            // effect on the next tick.
            bool isReadOnlyUnlessCheckedOut = Convert.ToBoolean(_session.User_Profile.UserProfileSettings.Open_Files_Are_ReadOnly_Unless_CheckOut.ToString());
            bool isAutoSaveToNewVersion = Convert.ToBoolean(DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AutoSaveToNewFileVersion, true.ToString()));
            // Milliseconds; UpdateIfChanged subtracts this from the write time to get the window
            // in which xls writes are ignored.
            double xlsWaitTime = Convert.ToDouble(_session.UserProfileSettings.Excel_Open_File_Wait_Time_Before_Save.ToString());
            // Declared outside the try so the catch can remove the file that was being handled
            // when the error happened.
            OpenFile openFileInn = null;

            try
            {
               
                var openFilesToClose = new List<OpenFile>();

                // FindAll returns a new list, so removing entries from OpenedFiles later in the
                // pass does not disturb this loop.
                var _OpenedFiles = OpenedFiles.FindAll(val => val.HasLastWriteTimeChanged);
                for (int openFileIndex = 0; openFileIndex < _OpenedFiles.Count; openFileIndex++)
                {
                    // get current version
                    var openFile = _OpenedFiles[openFileIndex];
                    openFileInn = openFile;

                    // The flag is cleared before the save, so a write that the detection tick
                    // notices during the save raises the flag again for the next pass.
                    openFileInn.HasLastWriteTimeChanged = false;
                    // The disk write time is read again here and passed on as the write time the
                    // save records.
                    var fileOnDiskWriteTime = File.GetLastWriteTime(openFile.FullPath);
                    
                    UpdateIfChanged(openFileInn, fileOnDiskWriteTime, xlsWaitTime, isReadOnlyUnlessCheckedOut, isAutoSaveToNewVersion);
                    // Only files that were flagged are checked for closing; they are collected
                    // here and removed after the loop.
                    if (Helper.IsFileClosed(openFileInn.FullPath)) openFilesToClose.Add(openFileInn);
                }
                foreach (var openFile in openFilesToClose)
                {
                    lock (_openedFilesLock) if (OpenedFiles.Contains(openFile)) OpenedFiles.Remove(openFile);
                }

            }
            catch (Exception exc)
            {
                // The file that failed is dropped from watching so the same error does not repeat
                // every tick; the timer is restarted and the exception is then rethrown.
                lock (_openedFilesLock) OpenedFiles.Remove(openFileInn);
                MessageManager.Process_Exception(exc);
                _fileUpdateTimer.Enabled = true;
                _fileUpdateTimer.Start();
                throw;
            }
            _fileUpdateTimer.Enabled = true;
            _fileUpdateTimer.Start();
        }

        internal void StartAllTimers()
        {
            _openedFileTimer.Enabled = true;
            _openedFileTimer.Start();

            _fileUpdateTimer.Enabled = true;
            _fileUpdateTimer.Start();
        }

        internal void StopAllTimers()
        {
            _openedFileTimer.Enabled = false;
            _openedFileTimer.Stop();
            
            _fileUpdateTimer.Enabled = false;
            _fileUpdateTimer.Stop();
        }

        /// <summary>
        /// Holds the lock for the whole scan. A file is flagged only when its disk time is later
        /// than its recorded time. For example, with a recorded time T and a disk time T+5s, the
        /// record becomes T+5s and the flag is set; the next tick sees equal times and flags
        /// nothing until the file is written again. Files with no recorded time are never flagged.
        /// </summary>
        internal void OpenedFileTimerTick(object sender, EventArgs e)
        {
            OpenedFileTimer.Enabled = false;
            OpenedFileTimer.Stop();

            OpenFile openFileInn=null;
            try
            {
                lock (_openedFilesLock)
                for (int openFileIndex = 0; openFileIndex < OpenedFiles.Count; openFileIndex++)
                {
                    // get current version
                    var openFile = OpenedFiles[openFileIndex];
                    openFileInn = openFile;
                    // get latest from the disk
                    var fileOnDiskDateTime = File.GetLastWriteTime(openFile.FullPath);
                    if (openFile.Accurate_Last_Write_Time != null && fileOnDiskDateTime > openFile.Accurate_Last_Write_Time.Value)
                    {
                        // set last write time change

                        openFile.Accurate_Last_Write_Time = fileOnDiskDateTime;
                        openFile.HasLastWriteTimeChanged = true;


                       
                    }
                }
            }
            catch (Exception exc)
            {
                // This matches the updater: the failing file stops being watched, the timer
                // restarts, and the exception is rethrown.
                lock (_openedFilesLock) OpenedFiles.Remove(openFileInn);
                MessageManager.Process_Exception(exc);
                OpenedFileTimer.Enabled = true;
                OpenedFileTimer.Start();
                throw;
            }
            
            OpenedFileTimer.Enabled = true;
            OpenedFileTimer.Start(); 
        }

        /// <summary>
        /// The checks run in a fixed order, and any early return leaves the file unsaved while its
        /// changed flag stays cleared. The order is: xls temp-save window, edit access, the
        /// checkout-required setting, a lock held by another user, a later stored version. Only
        /// then does it save. The same object is returned on every path.
        /// </summary>
        public OpenFile UpdateIfChanged(OpenFile openFile, DateTime? fileOnDiskWriteTime, double xlsWaitTime, bool isReadOnlyUnlessCheckedOut, bool isAutoSaveToNewVersion)
        {
            // ignore xls files being saved to the open temp file. (only applies to xls)

            if (openFile.IsXls)
            {
                // With xlsWaitTime 3000 and a last write at T, a file created after T-3s is
                // skipped, so the writes made while the file is first opened do not count.
                // Accurate_Last_Write_Time must have a value here, or .Value throws.
                if (openFile.Creation_Time > openFile.Accurate_Last_Write_Time.Value.AddMilliseconds(-xlsWaitTime))
                {
                    Debug.WriteLine("ignore xls");
                    return openFile;
                }
            }
            
            // A true result means security is enabled and the user lacks Edit access.
            if (CheckUserHasAccess(openFile))
            {
                MessageManager.Show_Warning(string.Format(MeltaRex.Domain.MessageStrings.Message_Access_Denied_Cannot_Edit_Document,openFile.Document_Info.Document_ID));
                return openFile;
            }
            

            if (isReadOnlyUnlessCheckedOut)
            {
                // When the setting is on, the save goes ahead only if the document is locked by
                // the current user; an unlocked document is refused too.
                if (openFile.Document_Info.Document_Locked_By_UserID == null || openFile.Document_Info.Document_Locked_By_UserID != _session.Current_User_ID)
                {
                    MessageManager.Show_Warning(string.Format("DocumentID:{0}. {1}", openFile.Document_Info.Document_ID, MeltaRex.Domain.MessageStrings.Message_Document_Must_Be_Checked_Out_To_Save_Changes));
                    return openFile;
                }
            }

            // This applies even when the checkout-required setting is off: a lock held by another
            // user still blocks the save.
            if (IsDocCheckedOutByOtherUser(openFile))
            {
                MessageManager.Show_Warning(string.Format(MeltaRex.Domain.MessageStrings.Message_Cannot_Save_Document_Is_Checked_Out, openFile.Document_Info.Document_Locked_By_DisplayName));
                return openFile;
            }
            
            // A true result means the save is abandoned.
            if (DoesDocumentHaveLaterVersion(openFile, isAutoSaveToNewVersion)) return openFile;
            
            // With auto-save to new version on, the first save of an opened file creates a new
            // version and marks it. Later saves of the same OpenFile replace that version. For
            // example: first edit goes to SaveToNewVersion, second edit goes to ReplaceVersion.
            if (isAutoSaveToNewVersion && !openFile.New_Version_Created)
            {
                SaveToNewVersion(openFile, fileOnDiskWriteTime);
            }
            else
            {
                ReplaceVersion(openFile, fileOnDiskWriteTime);
            }
            return openFile;
        }

        /// <summary>
        /// Overwrites the stored data of the document ID with the local file. It then clears the
        /// previewer's temp preview dictionary so the previewer does not keep the old preview. If
        /// no previewer presenter exists, the clearing step is skipped.
        /// </summary>
        internal void ReplaceVersion(OpenFile openFile, DateTime? fileOnDiskWriteTime)
        {
            var docDataUpdater = new DocDataUpdater_ById(_session, 
                    fileOnDiskWriteTime,
                    openFile.Document_Info.Document_ID, 
                    openFile.FullPath,
                    ConstsToRefactor.Default_Buffer_Size,
                    false,
                    _session.File_Description_PropTypes);

            docDataUpdater.Execute();
            
            var presenter = (PreviewerPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.PreviewerView);
            presenter?.ClearDictionaryTempPreviewFile();
        }

        internal void SaveToNewVersion(OpenFile openFile,DateTime? fileOnDiskWriteTime)
        {
            // The disk write time goes on Document_Info before it is passed to the updater, so the
            // new version carries that time.
            openFile.Document_Info.Date_Last_Write_Time = fileOnDiskWriteTime;




            var docUpdater = new DocUpdater_ToNewVersion(_session,
                openFile.Document_Info.Document_ID,
                openFile.Document_Info,
                openFile.FullPath,
                ConstsToRefactor.Default_Buffer_Size,
                false,
                true,
                _session.File_Description_PropTypes);
            
                // execute
            docUpdater.Exectue();

            // set   new_version_create to true

            openFile.New_Version_Created = true;

            // Only queues a DocUpdated job; the views refresh on the next tick of the UI refresh
            // queue timer.
            UiRefresher.UiRefreshQueueTimer.ShowNewDocSaved_OnMainThread();
        }

        private bool IsDocCheckedOutByOtherUser(OpenFile openFile)
        {
            var result = false;
            // make sure document is checked out by correct user
            if (openFile.Document_Info.Document_Locked_By_UserID != null && openFile.Document_Info.Document_Locked_By_UserID != _session.Current_User_ID)
            {
                
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so when security is off no access query is made and the
        /// result is false.
        /// </summary>
        private bool CheckUserHasAccess(OpenFile openFile)
        {
            var securityManager = new BLSecurityManager(_session);
            return  _session.IsSecurityEnabled && !securityManager.User_Has_Access_To_Document((int) _session.Current_User_ID, openFile.Document_Info.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit);
            
        }

        /// <summary>
        /// A true result tells UpdateIfChanged to skip the save. In auto-save mode a newer stored
        /// version asks the user: Yes returns false, so the changes are saved as a new version, and
        /// No returns true. In the other mode any difference in last write time shows a message and
        /// returns true. The live record is read in both modes because it names the creator.
        /// </summary>
        private bool DoesDocumentHaveLaterVersion(OpenFile openFile, bool isAutoSaveToNewVersion)
        {
            var docManager = new BLDocumentManager(_session);
            var userManager = new BLUserManager(_session);
            var liveDocument = docManager.Read_Document_Info_ByID(openFile.Document_Info.Document_ID); 
            
            if (isAutoSaveToNewVersion)
            {
                if (HasDocumentBeenUpdatedToNewerVersion(openFile))
                {

                    // The name shown is the creator of the live document record.
                    var creator = userManager.Read_User_Info_ByID_FromDb((int) liveDocument.User_ID_Creator);
                    
                    if (DialogResult.Yes == MessageManager.Show_Question_YesNoWithExclamation("The opened document: " + Path.GetFileName(openFile.FullPath) + " has a later version created by: " + creator.User_Login_Name  + ". Do you wish to save your changes as a new latest version (if no - changes will be lost)?"))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (liveDocument.Date_Last_Write_Time != openFile.Document_Info.Date_Last_Write_Time)
                {
                    var creator = userManager.Read_User_Info_ByID_FromDb((int)liveDocument.User_ID_Creator);
                    MessageManager.Show_Information("The opened document: " + Path.GetFileName(openFile.FullPath) + " has a later version created by: " + creator.User_Login_Name + ". Do you wish to save your changes as a new latest version (if no - changes will be lost)?");
                    return true;
                }
            }
            return false;

        }

        private bool HasDocumentBeenUpdatedToNewerVersion(OpenFile openFile)
        {
            var docManager = new BLDocumentManager(_session);
            var latestVersion = docManager.ReadLatestVersionByID(openFile.Document_Info.Document_ID);
            // The comparison is on strings. A latest version 4 against "3" returns true; against
            // "4" it returns false. Any difference in text format also counts as newer.
            if (latestVersion.Document_Version.ToString() != openFile.Document_Info.Special_Document_Version)
                return true;

            return false;
        }
        public void ClearTempOpenFiles()
        {
            try
            {
               
                // The loop walks backwards, so removing an entry does not shift the indexes still
                // to be visited.
                for (int openFileIndex = OpenedFiles.Count - 1; openFileIndex >= 0; openFileIndex--)
                {
                    // get current version
                    var openFile = OpenedFiles[openFileIndex];
                    // Entries whose file no longer exists stay in the list; only existing files
                    // that are closed are removed. Any exception ends the loop silently.
                    if (File.Exists(openFile.FullPath))
                        if(Helper.IsFileClosed(openFile.FullPath))
                        OpenedFiles.Remove(openFile);
                }

            }
            catch (Exception)
            {
               
            }
        }
    }
}

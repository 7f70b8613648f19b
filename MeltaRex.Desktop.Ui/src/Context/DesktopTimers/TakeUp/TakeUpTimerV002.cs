/*
 * Polls a set of intake folders every two seconds and turns the files it finds into ComDocumentIn
 * entries. Those entries are routed to the index queue, the Add Document form or an add-file
 * manager, and each file is deleted once its entry is Completed or Excluded.
 * SetupFileWatchersForTakeupFolders must run first: it registers one TakeupFileSystemWatcher per
 * folder, recording path, filter, sender and sending type, and it creates the timer. Each tick
 * stops the timer, runs one pass and restarts it. The state shared between steps is the
 * _comDocumentsIn list plus three static flags: two request a manual or next-set pass, and the
 * third blocks every later pass after a failure in Automatic mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Files;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Resources.Properties;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.FormStorm;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.TakeUp;
using MeltaRex.Domain.TakeUp.Utilities;
using MeltaRex.Domain.UserProfile;
using Microsoft.VisualBasic.FileIO;
using FileAttributes = System.IO.FileAttributes;

namespace MeltaRex.Desktop.Ui.Context.DesktopTimers.TakeUp
{
    /// <summary>
    /// State is per instance except the three flags and the list lock, which are static and so
    /// shared by every instance.
    /// </summary>
    internal class TakeUpTimerV002
    {
        #region fields
        /// <summary>
        /// Holds one processor per additional folder, matched by FolderPath. It is filled only
        /// while shared takeup is on, and each processor runs through Execute on takeup passes.
        /// </summary>
        private List<AdditionalSharedTakeUpFolderProcessor> _sharedTakeUpadditionalTakeUps = new List<AdditionalSharedTakeUpFolderProcessor>();
        /// <summary>
        /// Registry of watched folders. The polling pass reads each wrapper's Path and Filter to
        /// list files, and copies its DocumentSender and SendingType onto new entries. FileOpen
        /// wrappers are the personal and additional takeup folders; all others are add-in drop
        /// folders.
        /// </summary>
        protected readonly List<TakeupFileSystemWatcher> _commAddInFileSystemWatchers = new List<TakeupFileSystemWatcher>();
        /// <summary>
        /// Every file currently tracked, one entry per exact path text. Entries start as Inserted
        /// and are deleted together with their file once Completed or Excluded. They stay as
        /// Undeletable when the deletion throws.
        /// </summary>
        protected List<ComDocumentIn> _comDocumentsIn = new List<ComDocumentIn>();
        /// <summary>
        /// Created by SetupFileWatchersForTakeupFolders. While it is null, StopTimers and DoTakeup
        /// return without doing anything.
        /// </summary>
        private System.Windows.Forms.Timer _folderCheckerTimer;
        internal bool CommAddinRunning;
        #endregion

        /// <summary>
        /// Exposes the live list, not a copy, so callers that change it do so outside
        /// _comDocsInLock. The setter swaps in the list that every later pass reads.
        /// </summary>
        internal List<ComDocumentIn> ComDocumentsIn
        {
            get { return _comDocumentsIn; }
            set { _comDocumentsIn = value; }
        }

        /// <summary>
        /// Static request flag read by the next pass. The pass clears it in its finally block,
        /// whether it ran or returned early.
        /// </summary>
        private static bool _doManualTakeUp = false;

        /// <summary>
        /// Makes the next tick scan the personal and additional folders even when the takeup method
        /// is not Automatic. The request is dropped if that tick returns early, for example while
        /// the Add Document form is disabled.
        /// </summary>
        public void RunTakeupOnNextTimer()
        {
            _doManualTakeUp = true;
        }

        /// <summary>
        /// Passed to each shared-takeup processor's Execute, and it also enables the FileOpen
        /// folder scan on the next pass. It is cleared together with _doManualTakeUp.
        /// </summary>
        private static bool _getNextSetOnTimer = false;

        public void TakeNextSet()
        {
            _getNextSetOnTimer = true;
        }

        /// <summary>
        /// Set after a failed pass in Automatic mode. Nothing in this class clears it, so from then
        /// on every pass returns before any work, manual requests included.
        /// </summary>
        private static bool _isBlockTakeUp = false;

        #region AdditionalTakeUp

        /// <summary>
        /// Records the folder in the user's additional-folder list if it is absent. It then adds a
        /// processor only when none exists for the folder and shared takeup is on. The setup loop
        /// calls this while enumerating that same list, where the folder is already present, so the
        /// enumerated list is not changed.
        /// </summary>
        internal void AddNewTakeAmountSharedTakeupProcessor(string folder)
        {
            if(!DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders.Exists(val => val == folder))
                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders.Add(folder);

            if (!_sharedTakeUpadditionalTakeUps.Exists(val => val.FolderPath == folder))
            {
                if (DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn)
                {
                    AdditionalSharedTakeUpFolderProcessor additionalTakeUp = new AdditionalSharedTakeUpFolderProcessor(DesktopContextBase.CurrentSession, folder);
                    _sharedTakeUpadditionalTakeUps.Add(additionalTakeUp);
                }
            }
        }

        /// <summary>
        /// Removes the folder from the user's list. Only while shared takeup is on does it also
        /// drop every processor for that folder. The second Remove inside the block takes out a
        /// further copy only if the list held the folder twice.
        /// </summary>
        internal void RemoveTakeAmountTakeupProcessor(string folder)
        {
            if(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders.Exists(val => val == folder))
                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders.Remove(folder);

            if (_sharedTakeUpadditionalTakeUps.Exists(val => val.FolderPath == folder))
            {
                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders.Remove(folder);

                if (DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn)
                {
                    _sharedTakeUpadditionalTakeUps.RemoveAll(val => val.FolderPath == folder);
                }
            }
        }

        #endregion

        #region Public Actions

        /// <summary>
        /// Stops polling and forgets every tracked entry under the lock. The watcher registry is
        /// left as it is; StopAndDeleteAllFileWatchers is what empties it.
        /// </summary>
        internal void StopTimers()
        {
            if (_folderCheckerTimer == null) return;

            _folderCheckerTimer.Stop();
            _folderCheckerTimer.Enabled = false;

            ClearComFilesIn();
        }

        /// <summary>
        /// Registers all intake folders and then starts polling, so no takeup happens before this
        /// runs. The personal folder and each existing additional folder are registered without
        /// loading their current files; a pass that scans FileOpen folders picks those up. Every
        /// add-in folder is registered with isAddExistingFiles true, so files already waiting there
        /// become Inserted entries immediately.
        /// </summary>
        internal void SetupFileWatchersForTakeupFolders()
        {
            CreateFileSystemWatcher(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER,
                                    ComDocumentIn.Enum_Document_Sender.FileOpen,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, false);

            // Missing folders the user agrees to drop are collected here and removed after the
            // loop. Removing them inside it would change the list being enumerated, and foreach
            // would throw.
            List<string> additionalTakeUpFoldersToRemove = new List<string>();
            foreach (var folder in DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.User_Additional_TakeUp_Folders)
            {
                // With shared takeup on, an additional folder is served by a processor instead of
                // a watcher, so the FileOpen scan never lists it.
                if (Helper.CheckDirectoryExists(folder, "Additional TakeUp", true))
                {
                    if (DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn)
                    {
                        AddNewTakeAmountSharedTakeupProcessor(folder);
                    }
                    else
                    {
                        CreateFileSystemWatcher(folder, ComDocumentIn.Enum_Document_Sender.FileOpen, ComDocumentIn.Sending_Type_Enum.TakeUp, false);
                    }                    
                }
                else
                {
                    // Declining keeps the folder in the profile, so the question is asked again
                    // the next time setup runs.
                    if (DialogResult.Yes == MessageManager.Show_Question_YesNo(
                        "Do you want to remove this Additional TakeUp folder?"))
                        additionalTakeUpFoldersToRemove.Add(folder);
                }
            }

            RemoveAdditionalTakeUpFolders(additionalTakeUpFoldersToRemove);

            // Add-in folders, each paired with a sender and a sending type. TakeUp folders feed
            // InsertNewFilesToMeltaRex; Direct folders feed AddNewFilesToAddDoc.
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Excel_Takeup_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Excel,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Outlook,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_SendTo_Takeup_Folder,
                                    ComDocumentIn.Enum_Document_Sender.SendTo,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Word,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);

            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_FormStorm_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.FormStorm,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);

            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder,
                                    ComDocumentIn.Enum_Document_Sender.FormStorm,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);

            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_SmartSoft_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.SmartSoft,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);

            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_SmartSoft_TakeUp_Folder,
                                    ComDocumentIn.Enum_Document_Sender.SmartSoft,
                                    ComDocumentIn.Sending_Type_Enum.TakeUp, true);

            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Excel_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Excel,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Outlook,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_SendTo_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.SendTo,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);
            CreateFileSystemWatcher(FolderPathsConsts.Static_Com_Files_In_Word_Direct_Folder,
                                    ComDocumentIn.Enum_Document_Sender.Word,
                                    ComDocumentIn.Sending_Type_Enum.Direct, true);
            
            // Each tick stops this timer for the length of the pass, so the 2000 ms interval
            // counts from the end of one pass to the next tick. Detaching before attaching leaves
            // exactly one Tick handler.
            _folderCheckerTimer = new System.Windows.Forms.Timer();
            _folderCheckerTimer.Interval = 2000; 
            _folderCheckerTimer.Tick -= _folderCheckerTimer_Tick;
            _folderCheckerTimer.Tick += _folderCheckerTimer_Tick;
            _folderCheckerTimer.Enabled = true;
            _folderCheckerTimer.Start();
        }      

        /// <summary>
        /// Copies files chosen through SendTo into the SendTo Direct folder. The comm add-in scan
        /// lists that folder on every pass, so the files reach the Add Document form whatever the
        /// takeup mode. An empty list returns before the folder check. A directory contributes its
        /// top-level files only; any other path is treated as a single file. Both kinds pass the
        /// exclude filter, and each copy is named by passing the file name through
        /// FolderUtility.Attach_ShortGuid_ToPath.
        /// </summary>
        internal void AddComInFilesFromSendTo(List<string> listSendToPath)
        {
            if (listSendToPath.Count == 0) return;
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_SendTo_Direct_Folder, "Com addin sendto", false);

            foreach(string sendToPath in listSendToPath)
                if (Directory.Exists(sendToPath))
                {
                    string[] filePaths = Directory.GetFiles(sendToPath);

                    filePaths = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, filePaths);

                    foreach (var filePath in filePaths)
                        if (!filePath.CopyFileToNewLocation((FolderPathsConsts.Static_Com_Files_In_SendTo_Direct_Folder + "\\" + FolderUtility.Attach_ShortGuid_ToPath(Path.GetFileName(filePath)))))
                        {
                        }
                }
                else //if it is a specific file
                {
                    // Wrapping the single path lets it share the exclude filter. If the file is
                    // excluded, the array comes back empty and nothing is copied.
                    string[] filePaths = new string[] {sendToPath};
                    filePaths = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, filePaths);

                    if (filePaths.Length > 0)
                    {
                        string filePath = filePaths[0];
                        if (
                            !filePath.CopyFileToNewLocation((FolderPathsConsts.Static_Com_Files_In_SendTo_Direct_Folder +
                               "\\" + FolderUtility.Attach_ShortGuid_ToPath(Path.GetFileName(filePath)))))
                        {
                        }
                    }
                }                
        }         

        /// <summary>
        /// Disables and disposes every watcher, empties the registry and clears all tracked
        /// entries. The timer is not stopped, so later passes find no watched folders until setup
        /// registers them again.
        /// </summary>
        internal void StopAndDeleteAllFileWatchers()
        {
            foreach (TakeupFileSystemWatcher fileWatcher in _commAddInFileSystemWatchers)
                if (fileWatcher != null)
                {
                    fileWatcher.FileSystemWatcher.EnableRaisingEvents = false;
                    fileWatcher.FileSystemWatcher.Dispose();
                }
            _commAddInFileSystemWatchers.Clear();

            ComDocumentsIn.Clear();
        }

        #endregion

        #region File Processing Actions

        /// <summary>
        /// FindAll returns a separate list, so RemoveComFileIn can take entries out of
        /// _comDocumentsIn while this loop walks the copy. Entries whose file is still open keep
        /// their status and are retried next pass. Undeletable entries are no longer selected.
        /// </summary>
        internal void DeleteFiles()
        {
            List<ComDocumentIn> deletableComDocuments = _comDocumentsIn.FindAll(item => item != null &&
                                                                                        (item.StatusEnum == ComDocumentIn.Status_Enum.Completed ||
                                                                                         item.StatusEnum == ComDocumentIn.Status_Enum.Excluded));
            foreach (ComDocumentIn deletableComDocument in deletableComDocuments)
                RemoveComFileIn(deletableComDocument);
        }

        /// <summary>
        /// One polling pass. It returns without work while the Add Document view exists but is
        /// disabled, while takeup background workers run, or once blocked. Early returns still go
        /// through finally, so both request flags are cleared even when nothing ran.
        /// </summary>
        private void ProcessAllTakeUpFiles()
        {
            // True only in Automatic mode. It enables the scan of the personal and additional
            // folders, and it decides whether a failure turns takeup off.
            bool close_down_takeup_option_if_security_fails = DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method.ToString() ==
                                                               UserProfile.TakeUp_Method.Automatic.ToString();

            try
            {
                MeltaRexDockableView addDocView = DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.AddDocView);
                if (addDocView != null && (FormManager.IsForm_DockContent_AddDocument_Enabled() == false))
                        return;               

                if (BackgroundWorkerManager.IsTakeUpRelatedBackgroundWorkersRunning())
                    return;

                if (_isBlockTakeUp) return;

                if (close_down_takeup_option_if_security_fails || _doManualTakeUp || _getNextSetOnTimer) //only do takeup if automatic takeups is on OR a manual takeup is performed OR we are performing additional takeup
                {
                    // Shared processors run before the FileOpen folders are listed, and both run
                    // only under the condition above.
                    ProcessSharedTakeUpAdditionalTakeUp(_getNextSetOnTimer);
                    CheckFoldersForWinExplorerNewFiles();
                }

                // Add-in folders are listed on every pass that gets this far, whatever the takeup
                // mode, so drops from the add-ins are collected even in Manual mode.
                CheckFoldersForCommAddinNewFiles();

                // Routing comes before DeleteFiles, and DeleteFiles selects only Completed or
                // Excluded entries, so entries still Inserted are kept for later passes.
                InsertNewFilesToMeltaRex();
                AddNewFilesToAddDoc();

                DeleteFiles();
            }
            catch (System.Security.SecurityException ex)
            {
                // In automatic mode, an access failure switches the setting to Manual and
                // blocks further passes, instead of showing the same warning every two seconds.
                if (close_down_takeup_option_if_security_fails)
                {
                    DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method =
                        UserProfile.TakeUp_Method.Manual.ToString();
                    _isBlockTakeUp = true;
                    MessageManager.Show_Warning(MessageStrings.Message_No_Security_Rights_To_TakeUp_Folder_Disabling);
                }
                else
                    MessageManager.Show_Warning(MessageStrings.Message_No_Security_Rights_To_TakeUp_Folder);

                MessageManager.Process_Exception(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Handled the same way as the SecurityException case.
                if (close_down_takeup_option_if_security_fails)
                {
                    DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method =
                        UserProfile.TakeUp_Method.Manual.ToString();
                    _isBlockTakeUp = true;
                    MessageManager.Show_Warning(MessageStrings.Message_No_Security_Rights_To_TakeUp_Folder_Disabling);
                }
                else
                    MessageManager.Show_Warning(MessageStrings.Message_No_Security_Rights_To_TakeUp_Folder);

                MessageManager.Process_Exception(ex);
            }
            catch (Exception ex)
            {
                // Any other failure, for instance Directory.GetFiles on a watched folder that no
                // longer exists, also turns Automatic mode off and blocks later passes. It shows
                // the error message instead of the rights message.
                if (close_down_takeup_option_if_security_fails)
                {
                    DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method =
                        UserProfile.TakeUp_Method.Manual.ToString();
                    _isBlockTakeUp = true;
                    MessageManager.Show_Warning(MessageStrings.Message_Error_Attempting_Takeup_Disabled);
                }
                else
                    MessageManager.Show_Warning(MessageStrings.Message_Error_Attempting_Takeup);
                MessageManager.Process_Exception(ex);
            }
            finally
            {
                // Clearing here covers normal completion, the early returns and every caught
                // exception, so a request applies to one pass at most.
                _getNextSetOnTimer = false;
                _doManualTakeUp = false;
            }
        }

        /// <summary>
        /// Runs every processor in registration order. With shared takeup off the list is empty and
        /// nothing happens.
        /// </summary>
        private void ProcessSharedTakeUpAdditionalTakeUp(bool getNextSetOnTimer)
        {
            foreach (var additionalTakeUp in _sharedTakeUpadditionalTakeUps)
            {
                additionalTakeUp.Execute(getNextSetOnTimer);
            }
        }

        /// <summary>
        /// Lists each add-in folder with its own filter. It adds an Inserted entry for each path
        /// not yet tracked, comparing paths through ToUpper so case differences do not create a
        /// second entry.
        /// </summary>
        private void CheckFoldersForCommAddinNewFiles()
        {
            List<TakeupFileSystemWatcher> commAddinWatchers =
                _commAddInFileSystemWatchers.FindAll(val => val.DocumentSender != ComDocumentIn.Enum_Document_Sender.FileOpen);

            foreach (TakeupFileSystemWatcher fileSystemWatcher in commAddinWatchers)
            {
                string[] takeupFiles = GetFiles(fileSystemWatcher.FileSystemWatcher.Path, fileSystemWatcher.FileSystemWatcher.Filter, System.IO.SearchOption.TopDirectoryOnly);

                foreach (string file in takeupFiles)
                    if (!_comDocumentsIn.Exists(val => val.Path.ToUpper() == file.ToUpper()))
                    {
                        AddComFileIn_Synchonized(file, fileSystemWatcher.DocumentSender, fileSystemWatcher.SendingType);
                        System.Diagnostics.Debug.WriteLine(_comDocumentsIn.Count);
                    }
            }

        }

        /// <summary>
        /// Does for the FileOpen folders what CheckFoldersForCommAddinNewFiles does for the add-in
        /// folders. A file dropped into the personal folder is therefore seen only on passes where
        /// Automatic mode or a request enables this call.
        /// </summary>
        private void CheckFoldersForWinExplorerNewFiles()
        {
            List<TakeupFileSystemWatcher> winExplorerWatchers = _commAddInFileSystemWatchers.FindAll(val => val.DocumentSender == ComDocumentIn.Enum_Document_Sender.FileOpen);

            foreach (TakeupFileSystemWatcher fileSystemWatcher in winExplorerWatchers)
            {
                string[] takeupFiles = GetFiles(fileSystemWatcher.FileSystemWatcher.Path, fileSystemWatcher.FileSystemWatcher.Filter, System.IO.SearchOption.TopDirectoryOnly);

                foreach (string file in takeupFiles)
                    if (!_comDocumentsIn.Exists(val => val.Path.ToUpper() == file.ToUpper()))
                    {
                        AddComFileIn_Synchonized(file, fileSystemWatcher.DocumentSender, fileSystemWatcher.SendingType);
                        System.Diagnostics.Debug.WriteLine(_comDocumentsIn.Count);
                    }
            }
        }

        /// <summary>
        /// Runs Directory.GetFiles once per pipe-separated pattern, concatenates the results and
        /// then applies the user's exclude filter. For "*.pdf|*.tif" that is two listings joined
        /// pdf first; a single pattern gives one listing. A missing folder makes Directory.GetFiles
        /// throw.
        /// </summary>
        private static string[] GetFiles(string sourceFolder, string filters,
                              System.IO.SearchOption searchOption)
        {
            string[] files = filters.Split('|').SelectMany(filter => System.IO.Directory.GetFiles(sourceFolder, filter,
                                                                               searchOption)).ToArray();

            files = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, files);   
            
            return files;
        }
        
        /// <summary>
        /// Static, so one lock object serves every instance even though each instance has its own
        /// list.
        /// </summary>
        private static readonly object _comDocsInLock = new object();                        

        /// <summary>
        /// Builds an Inserted entry and adds it under the lock, unless an entry with exactly the
        /// same path text exists. A file that appears in two listings is therefore tracked once.
        /// </summary>
        private void AddComFileIn_Synchonized(string file, ComDocumentIn.Enum_Document_Sender documentSender, ComDocumentIn.Sending_Type_Enum sendingType)
        {
            lock (_comDocsInLock) {
                ComDocumentIn comDocInNew = new ComDocumentIn();
                comDocInNew.Path = file;
                comDocInNew.EnumDocumentSender = documentSender;
                comDocInNew.SendingTypeEnum = sendingType;
                comDocInNew.StatusEnum = ComDocumentIn.Status_Enum.Inserted;

                if (!_comDocumentsIn.Exists(val => val != null && val.Path == file))
                    _comDocumentsIn.Add(comDocInNew);
            }
        }

        /// <summary>
        /// Takes the lock so a clear cannot interleave with a locked add or remove.
        /// </summary>
        private void ClearComFilesIn()
        {
            lock (_comDocsInLock) {
                _comDocumentsIn.Clear();
            }
        }

        #endregion


        /// <summary>
        /// Each folder goes through RemoveTakeAmountTakeupProcessor, which updates the user profile
        /// and drops any processor for that folder.
        /// </summary>
        private void RemoveAdditionalTakeUpFolders(List<string> additionalTakeUpFoldersToRemove)
        {
            foreach (string folder in additionalTakeUpFoldersToRemove)
            {
                RemoveTakeAmountTakeupProcessor(folder);
            }
        }

        #region Setup Timer and File Watchers

        private void _folderCheckerTimer_Tick(object sender, EventArgs e)
        {
            DoTakeup();
        }

        /// <summary>
        /// Stopping first keeps a tick from re-entering while the pass runs. ProcessAllTakeUpFiles
        /// catches exceptions from its steps, so a failed pass still reaches the restart.
        /// </summary>
        private void DoTakeup()
        {
            if (_folderCheckerTimer == null) return;

            _folderCheckerTimer.Stop();
            _folderCheckerTimer.Enabled = false;

            ProcessAllTakeUpFiles();
            _folderCheckerTimer.Start();
        }

        /// <summary>
        /// Registers a folder once: a second call with the same path string returns at once, even
        /// for another sender. Only Outlook, FormStorm and SmartSoft set a filter; other senders
        /// keep the watcher's default. The pipe-separated FormStorm value is split by GetFiles when
        /// polling. With isAddExistingFiles, files already present become Inserted entries at once.
        /// </summary>
        private void CreateFileSystemWatcher(string folder, ComDocumentIn.Enum_Document_Sender enum_Document_Sender, ComDocumentIn.Sending_Type_Enum sendingTypeEnum, bool isAddExistingFiles)
        {
            if (_commAddInFileSystemWatchers.Exists(val => val.FileSystemWatcher.Path == folder)) return;

            FileSystemWatcher fileSystemWatcher = new FileSystemWatcher();
            fileSystemWatcher.BeginInit();
            fileSystemWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.CreationTime;

            fileSystemWatcher.Path = folder;

            fileSystemWatcher.IncludeSubdirectories = false;

            if (enum_Document_Sender == ComDocumentIn.Enum_Document_Sender.Outlook)
                fileSystemWatcher.Filter = "*.msg";
            else if (enum_Document_Sender == ComDocumentIn.Enum_Document_Sender.FormStorm)
                fileSystemWatcher.Filter = "*.pdf|*.tif";
            else if (enum_Document_Sender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
                fileSystemWatcher.Filter = "*.pdf";

            fileSystemWatcher.EndInit();

            TakeupFileSystemWatcher fileWatcher = new TakeupFileSystemWatcher();
            fileWatcher.DocumentSender = enum_Document_Sender;
            fileWatcher.FileSystemWatcher = fileSystemWatcher;
            fileWatcher.SendingType = sendingTypeEnum;

            _commAddInFileSystemWatchers.Add(fileWatcher);

            if (isAddExistingFiles)
                AddInitalFiles(folder, enum_Document_Sender, sendingTypeEnum);
        }

        /// <summary>
        /// Lists the folder by sender, runs the exclude filter and adds whatever remains through
        /// AddFilesToListComDocuments.
        /// </summary>
        private void AddInitalFiles(string folder, ComDocumentIn.Enum_Document_Sender enum_Document_Sender, ComDocumentIn.Sending_Type_Enum sendingTypeEnum)
        {
            string[] files = GetFilesInFolder(folder, enum_Document_Sender);

            files = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, files);

            if(files.Length > 0)
                AddFilesToListComDocuments(files, enum_Document_Sender, sendingTypeEnum);
        }

        /// <summary>
        /// Removes the first entry whose path matches case-insensitively. It runs after a file or
        /// its xml companion has been deleted.
        /// </summary>
        private void RemoveComFileIn_Synchronized(string path)
        {
            lock (_comDocsInLock) {
                ComDocumentIn item = _comDocumentsIn.Find(item2 =>
                    item2 != null && item2.Path.ToUpper() == path.ToUpper());

                if (item != null)
                {
                    _comDocumentsIn.Remove(item);
                }
            }
        }

        /// <summary>
        /// Removes the entry that matches the given one by ==. It is used when the file behind the
        /// entry has already gone.
        /// </summary>
        private void RemoveComFileIn_Synchronized(ComDocumentIn comDoc)
        {
            lock (_comDocsInLock) {
                ComDocumentIn item =
                    _comDocumentsIn.Find(item2 => item2 != null && item2 == comDoc);

                if (item != null)
                {
                    _comDocumentsIn.Remove(item);
                }
            }
        }

        /// <summary>
        /// Deletes the file behind a finished entry and then drops the entry; if the file is
        /// already gone, only the entry is dropped. While a file is still open the method returns
        /// with the entry unchanged, so DeleteFiles retries it next pass. An exception during
        /// deletion marks the entry Undeletable, which keeps it tracked but out of later deletion
        /// and routing.
        /// </summary>
        protected void RemoveComFileIn(ComDocumentIn item)
        {
            if (!File.Exists(item.Path))
            {
                RemoveComFileIn_Synchronized(item);
            }
            else
            {
                // Outlook drops pair each message with an xml file of the same base name in the
                // same folder, for example Mail1.msg beside Mail1.xml. Both must be closed before
                // either is deleted.
                if (item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.Outlook)
                {
                    try
                    {
                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(item.Path, 5))
                        {
                            return;
                        }

                        string xmlInfoPath = Path.GetDirectoryName(item.Path) + "\\" +
                                             Path.GetFileNameWithoutExtension(item.Path) + ".xml";

                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(xmlInfoPath, 5))
                        {
                            return;
                        }

                        // The message is deleted first. The companion is deleted only if it
                        // exists, and any entry tracked for it is dropped too.
                        File.Delete(item.Path);
                        RemoveComFileIn_Synchronized(item.Path);

                        if (File.Exists(xmlInfoPath))
                        {
                            File.Delete(xmlInfoPath);
                            RemoveComFileIn_Synchronized(xmlInfoPath);
                        }
                    }
                    catch (Exception)
                    {
                        item.StatusEnum = ComDocumentIn.Status_Enum.Undeletable;
                    }
                }
                else if (item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm)
                {
                    try
                    {
                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(item.Path, 5))
                        {
                            return;
                        }

                        // The FormStorm companion path comes from FormStormManager, not from the
                        // file name.
                        FormStormManager formStormManager = new FormStormManager();
                        string xmlInfoPath = formStormManager.GetXmlInfoFilePath(item.Path);

                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(xmlInfoPath, 5))
                        {
                            return;
                        }

                        File.Delete(item.Path);
                        RemoveComFileIn_Synchronized(item.Path);

                        if (File.Exists(xmlInfoPath))
                        {
                            File.Delete(xmlInfoPath);
                            RemoveComFileIn_Synchronized(xmlInfoPath);

                            // Once the companion is gone, its folder is removed if no files remain
                            // in it. Directory.Delete also throws when subfolders remain, which
                            // ends in the catch below.
                            if (Directory.Exists(Path.GetDirectoryName(xmlInfoPath)))
                            {
                                string[] files = Directory.GetFiles(Path.GetDirectoryName(xmlInfoPath));
                                if (files.Length == 0)
                                {
                                    Directory.Delete(Path.GetDirectoryName(xmlInfoPath));
                                    RemoveComFileIn_Synchronized(xmlInfoPath);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        item.StatusEnum = ComDocumentIn.Status_Enum.Undeletable;
                    }
                }
                else if (item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
                {
                    // Same pairing as Outlook: Doc1.pdf beside Doc1.xml in the same folder.
                    try
                    {
                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(item.Path, 5))
                        {
                            return;
                        }

                        string xmlInfoPath = Path.GetDirectoryName(item.Path) + "\\" +
                                             Path.GetFileNameWithoutExtension(item.Path) + ".xml";

                        if (!ZendaRex.Helper.Files.FilesUtility.WaitTillFileIsClosed(xmlInfoPath, 5))
                        {
                            return;
                        }

                        File.Delete(item.Path);
                        RemoveComFileIn_Synchronized(item.Path);

                        if (File.Exists(xmlInfoPath))
                        {
                            File.Delete(xmlInfoPath);
                            RemoveComFileIn_Synchronized(xmlInfoPath);
                        }
                    }
                    catch (Exception)
                    {
                        item.StatusEnum = ComDocumentIn.Status_Enum.Undeletable;
                    }
                }
                else
                {
                    // Any other sender has no companion file; only the file itself must be closed.
                    try
                    {
                        if (!ZendaRex.Helper.Files.FilesUtility.IsFileClosed(item.Path, 0d))
                        {
                            return;
                        }

                        try
                        {
                            // Resetting attributes to Normal clears read-only, which would
                            // otherwise make File.Delete throw. A failure here is ignored and left
                            // to the delete itself.
                            File.SetAttributes(item.Path, FileAttributes.Normal);
                        }
                        catch { }

                        // Only Excluded entries from the personal or additional folders go to the
                        // Recycle Bin, where they can still be restored. Every other file is
                        // deleted permanently.
                        if (item.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.TakeUp && item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FileOpen && item.StatusEnum == ComDocumentIn.Status_Enum.Excluded)
                        {
                            FileSystem.DeleteFile(item.Path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            RemoveComFileIn_Synchronized(item.Path);
                        }
                        else
                        {
                            File.Delete(item.Path);
                            RemoveComFileIn_Synchronized(item.Path);
                        }
                    }
                    catch (Exception)
                    {
                        item.StatusEnum = ComDocumentIn.Status_Enum.Undeletable;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the folder does not exist. FormStorm listings go through GetFiles and
        /// so are already exclude-filtered; the others are raw listings. Outlook is limited to
        /// *.msg, SmartSoft to *.pdf, and any other sender gets every top-level file.
        /// </summary>
        protected string[] GetFilesInFolder(string folder, ComDocumentIn.Enum_Document_Sender enumDocumentSender)
        {
            if (!Helper.CheckDirectoryExists(folder, " com in files ", false)) return null;

            string[] files = null;
            if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.Outlook)
            {
                files = Directory.GetFiles(folder, "*.msg");
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm)
            {
                List<string> fileList = new List<string>();
                fileList.AddRange(new List<string>(GetFiles(folder, "*.pdf|*.tif", System.IO.SearchOption.TopDirectoryOnly)));
                files = fileList.ToArray();
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
            {
                List<string> fileList = new List<string>();
                fileList.AddRange(new List<string>(Directory.GetFiles(folder, "*.pdf")));
                files = fileList.ToArray();
            }
            else
            {
                files = Directory.GetFiles(folder);
            }
            return files;
        }

        /// <summary>
        /// Applies the exclude filter once more and adds each remaining path as an Inserted entry.
        /// </summary>
        protected void AddFilesToListComDocuments(string[] files, ComDocumentIn.Enum_Document_Sender enumDocumentSender, ComDocumentIn.Sending_Type_Enum sendingTypeEnum)
        {
            files = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, files);

            if (files.Length > 0)
            {
                foreach (string file in files)
                    AddComFileIn(file, enumDocumentSender, sendingTypeEnum, ComDocumentIn.Status_Enum.Inserted);
            }
        }

        /// <summary>
        /// A path already tracked with exactly the same text is skipped, so listing a folder again
        /// adds nothing new.
        /// </summary>
        protected void AddComFileIn(string file, ComDocumentIn.Enum_Document_Sender enumDocumentSender, ComDocumentIn.Sending_Type_Enum sendingTypeEnum, ComDocumentIn.Status_Enum status_Enum)
        {
            ComDocumentIn comDocInNew = new ComDocumentIn();
            comDocInNew.Path = file;
            comDocInNew.EnumDocumentSender = enumDocumentSender;
            comDocInNew.SendingTypeEnum = sendingTypeEnum;
            comDocInNew.StatusEnum = ComDocumentIn.Status_Enum.Inserted;

            if (!_comDocumentsIn.Exists(val => val != null && val.Path == file))
                _comDocumentsIn.Add(comDocInNew);
        }

        #endregion

        #region Filewatcher events as they occur (NOT USED)

        /// <summary>
        /// Finds the wrapper whose watcher raised the event by reference. It then sends the new
        /// path through the same filter and add steps as the initial listing.
        /// </summary>
        protected void _fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            TakeupFileSystemWatcher fileWatcher = _commAddInFileSystemWatchers.Find(val => val.FileSystemWatcher == sender);
            AddFilesToListComDocuments(new string[] { e.FullPath }, fileWatcher.DocumentSender, fileWatcher.SendingType);
        }

        /// <summary>
        /// Same handling as a rename: the created path is filtered and added under the raising
        /// watcher's sender and sending type.
        /// </summary>
        protected void _fileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            TakeupFileSystemWatcher fileWatcher = _commAddInFileSystemWatchers.Find(val => val.FileSystemWatcher == sender);
            AddFilesToListComDocuments(new string[] { e.FullPath }, fileWatcher.DocumentSender, fileWatcher.SendingType);
        }

        /// <summary>
        /// Removes the entry whose path matches the deleted path exactly, outside the lock; any
        /// exception is ignored.
        /// </summary>
        protected void _fileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            try
            {
                ComDocumentIn item = _comDocumentsIn.Find(item2 => item2 != null && item2.Path == e.FullPath);
                if (item != null) _comDocumentsIn.Remove(item);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disables and disposes the first watcher registered for the exact folder string and
        /// removes it from the registry; other folders keep their watchers.
        /// </summary>
        protected void RemoveTakeUpFileWatcher(string folder)
        {
            TakeupFileSystemWatcher watcher = _commAddInFileSystemWatchers.Find(val => val.FileSystemWatcher.Path == folder);
            if (watcher != null)
            {
                watcher.FileSystemWatcher.EnableRaisingEvents = false;
                watcher.FileSystemWatcher.Dispose();
                _commAddInFileSystemWatchers.Remove(watcher);
            }
        }

        #endregion              

        /// <summary>
        /// Hands every Direct entry still Inserted to the Add Document form in one call. Entries
        /// whose sending type is TakeUp are left to InsertNewFilesToMeltaRex.
        /// </summary>
        protected void AddNewFilesToAddDoc()
        {
            List<ComDocumentIn> listComDocumentsIn = _comDocumentsIn.FindAll(item => item != null &&
                                                              item.StatusEnum == ComDocumentIn.Status_Enum.Inserted &&
                                                              item.SendingTypeEnum ==
                                                              ComDocumentIn.Sending_Type_Enum.Direct);

            if (listComDocumentsIn.Count > 0)
                FormManager.Open_Add_Document_Form_WithComFileInObjects(listComDocumentsIn, null, null, true);            
        }

        /// <summary>
        /// Removing null entries first lets the lambdas below read StatusEnum without null checks.
        /// Inserted TakeUp entries are then split by sender: FileOpen ones go through
        /// AddFilesFromWinExplorer, and the rest go to the add-file manager under the user's takeup
        /// node.
        /// </summary>
        protected void InsertNewFilesToMeltaRex()
        {
            _comDocumentsIn.RemoveAll(val => val == null);

            List<ComDocumentIn> listComDocumentsIn = _comDocumentsIn.FindAll(item => item.StatusEnum == ComDocumentIn.Status_Enum.Inserted && item.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.TakeUp);

            if (listComDocumentsIn.Count == 0) return;

            List<ComDocumentIn> listExplorerComDocumentsIn = listComDocumentsIn.FindAll(item => item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FileOpen);

            if (listExplorerComDocumentsIn.Count > 0)
                AddFilesFromWinExplorer(listExplorerComDocumentsIn);

            List<ComDocumentIn> listComDocumentsNotFromExplorer = listComDocumentsIn.FindAll(item => item.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.FileOpen);

            if (listComDocumentsNotFromExplorer.Count > 0)
                AddFilesFromOtherSources(listComDocumentsNotFromExplorer);           
        }

        /// <summary>
        /// Selects and routes exactly the same Inserted TakeUp entries as InsertNewFilesToMeltaRex,
        /// through the same two branches.
        /// </summary>
        private void ProcessDirect()
        {
            _comDocumentsIn.RemoveAll(val => val == null);

            List<ComDocumentIn> listComDocumentsIn = _comDocumentsIn.FindAll(item => item.StatusEnum == ComDocumentIn.Status_Enum.Inserted && item.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.TakeUp);

            if (listComDocumentsIn.Count == 0) return;

            List<ComDocumentIn> listExplorerComDocumentsIn = listComDocumentsIn.FindAll(item => item.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FileOpen);

            if (listExplorerComDocumentsIn.Count > 0)
                AddFilesFromWinExplorer(listExplorerComDocumentsIn);

            List<ComDocumentIn> listComDocumentsNotFromExplorer = listComDocumentsIn.FindAll(item => item.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.FileOpen);

            if (listComDocumentsNotFromExplorer.Count > 0)
                AddFilesFromOtherSources(listComDocumentsNotFromExplorer);
        }

        /// <summary>
        /// Creates a new add-file manager on each call and hands it the whole list, with the takeup
        /// node id converted to int.
        /// </summary>
        private static void AddFilesFromOtherSources(List<ComDocumentIn> itemsNotExplorer)
        {
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            addFileManager.AddComAddinListToNode(itemsNotExplorer, Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.TakeUp_NodeID));
        }        

        private static void AddFilesFromWinExplorer(List<ComDocumentIn> explorerItems)
        {
            if (IsAddIntoIndexQueue())
            {
                AddIntoIndexQueue(explorerItems);
            }
            else
            {
                AddIntoAddDocView(explorerItems);
            }
        }

        /// <summary>
        /// Reads TakeUp_Go_To_IndexQueue through Convert.ToBoolean. True sends Explorer files to
        /// the index queue; false opens them in the Add Document form.
        /// </summary>
        private static bool IsAddIntoIndexQueue()
        {
            return Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Go_To_IndexQueue);
        }

        private static void AddIntoAddDocView(List<ComDocumentIn> explorerItems)
        {
            Debug.WriteLine("CheckForNewTakeupFiles");
            FormManager.Open_Add_Document_Form_WithComFileInObjects(explorerItems, null, null, true);
        }

        /// <summary>
        /// Makes the same call as AddFilesFromOtherSources, so Explorer files bound for the index
        /// queue and add-in files land on the same takeup node.
        /// </summary>
        private static void AddIntoIndexQueue(List<ComDocumentIn> explorerItems)
        {
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            addFileManager.AddComAddinListToNode(explorerItems, Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.TakeUp_NodeID));
        }
    }        
}

/*
 * Outlook host manager that builds three helpers in its constructor: a filing module that most
 * commands and email handlers forward to, a workflow scheduler and an automator. The constructor
 * also prepares the folders and the two filing categories, then logs in if the user has asked for
 * that; any failure is shown and rethrown to the host. Automation and schedule timers start only
 * when TryLoginToPelsaRio performs a new login, and that login also records whether any
 * email-received workflow exists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using TelriLia.OutlookAddin;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Linq;
using log4net;
using System.Reflection;

namespace TelriLia
{
    /// <summary>
    /// Outlook host manager; delegates filing actions to OutlookMeltaRexModule and drives automation
    /// and scheduling.
    /// </summary>
    internal class OutlookAddinModule : AddinModuleManagerBase, IOutlookAutomatable
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so code without an instance can reach the Outlook application. Each new instance
        /// overwrites it.
        /// </summary>
        internal static Outlook._Application _app;

        private OutlookAutomator _automator;
        private OutlookMeltaRexModule _meltaRexModule;
        private OutlookWorkflowSchedulerModule _scheduler;

        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        [DllImport("user32.dll", EntryPoint = "SetFocus", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr SetFocus(HandleRef hWnd);
        
        /// <summary>
        /// The helpers are created before the optional login because TryLoginToPelsaRio calls the
        /// automator and the scheduler. Each helper receives this instance.
        /// </summary>
        internal OutlookAddinModule(Outlook._Application app)
        {
            _app = app;
            try
            {
                _meltaRexModule = new OutlookMeltaRexModule(this);
                _scheduler = new OutlookWorkflowSchedulerModule(this);
                _automator = new OutlookAutomator(this);
                OutlookMeltaRexUtility.CheckDirectories();
                OutlookMeltaRexUtility.CreateFiledToPelsaRioCategory();
                OutlookMeltaRexUtility.CreateErrorFilingToPelsaRioCategory();

                RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

                if (current.LogInToPelsaRioOnOutlookComAddinStartup)
                    TryLoginToPelsaRio();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ErrorStartingMeltaRexPlugin + ex.Message,
                    Properties.Resources.AddinModuleManagerPelsaRioPlugginHeader);
                throw ex;
            }
        }


        internal override void CopyDirect()
        {
            _meltaRexModule.CopyDirect();
        }
        
        internal override void MoveDirect()
        {
            _meltaRexModule.MoveDirect();
        }

        internal override void CopyToTakeUp()
        {
            _meltaRexModule.CopyToTakeUp();
        }

        internal override void MoveToTakeUp()
        {
            _meltaRexModule.MoveToTakeUp();
        }

        internal override void DirectAndIndex()
        {
            _meltaRexModule.DirectAndIndex();
        }

        /// <summary>
        /// Uses the Outlook startup flag, which is separate from the Word one.
        /// </summary>
        internal override void ConnectOnStartupChanged(bool isChecked)
        {
            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            current.LogInToPelsaRioOnOutlookComAddinStartup = isChecked;
        }

        internal override bool GetConnectOnStartUpValue()
        {
            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            return current.LogInToPelsaRioOnOutlookComAddinStartup;
        }

        public void ShowAutomationOptions()
        {
            _automator.ShowAutomationOptions();
        }

        public override void StopAutomation()
        {
            _automator.StopAutomation();
        }


		/// <summary>
		/// Reads the user profile before the null check, so this needs a loaded session even when
		/// _meltaRexModule is null.
		/// </summary>
		public void PopulatePropertiesWindowWithSelection()
        {
			bool isSaveAttachmentOnly = DesktopContext.UserProfile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly;

			if (_meltaRexModule != null) 
                _meltaRexModule.PopulatePropertiesWindowWithSelection(null, isSaveAttachmentOnly);
        }


        /// <summary>
        /// Static and backed by _isEmailBeingSent, so every instance shares the value and it can be
        /// read without an instance.
        /// </summary>
        public static bool IsEmailBeingSent { get => _isEmailBeingSent; set => _isEmailBeingSent = value; }
        /// <summary>
        /// These forwarders have no null check. A failed constructor rethrows, so no instance
        /// exists with a null module.
        /// </summary>
        public void SaveEmail(object eItem, bool b)
        {
            _meltaRexModule.SaveEmail(eItem, b);
        }

        public void OnRecievedEmail(string entryIdCollection)
        {
            _meltaRexModule.OnRecievedEmail(entryIdCollection);
        }

        public void RunEmailRecievedWorkflow()
        {
            _meltaRexModule.RunEmailRecievedWorkflow();
        }

        public void MoveItemsDirect(List<OfficeDocInfo> items, bool b)
        {
            _meltaRexModule.MoveItemsDirect(items, b);
        }

        public void MoveItemsToTakeUp(List<OfficeDocInfo> items)
        {
            _meltaRexModule.MoveItemsToTakeUp(items);
        }

        public void ProcessEmailsWithWorkflow(string ids, RunWorklflowTypeEnum processAllEmailsInOutlookFolderWithScheduler)
        {
            // The scheduler's timer calls this in the background, so no progress bar is shown.
            _meltaRexModule.ProcessEmailsWithWorkflow(ids, processAllEmailsInOutlookFolderWithScheduler, isShowProgressBar: false);
        }
        
		/// <summary>
		/// Both delegates are bound to this instance's filing module. A caller can run filing steps
		/// through them without holding the module itself.
		/// </summary>
		public Action<OfficeDocInfo, Workflow> GetWorkflowFileEmailDelegate()
		{
			return new Action<OfficeDocInfo, Workflow>(_meltaRexModule.WorkflowFileEmailDelegate);
        }

		public Action<OfficeDocInfo, string> GetMoveEmailDelegate()
		{
			return new Action<OfficeDocInfo, string>(_meltaRexModule.MoveEmailDelegate);
		}

        /// <summary>
        /// Unlike the base version, a new login here also does setup work. It flags whether any
        /// workflow is triggered on email received, then sets up automation and the schedule
        /// timers. When a session already exists, none of this runs and the method returns true.
        /// The flag is only ever set to true here, never cleared.
        /// </summary>
        internal override bool TryLoginToPelsaRio()
        {
            if (!AddinModuleUtility.IsUserLoggedIn())
            {
                if (AddinModuleUtility.LoginToPelsaRio() != DialogResult.OK)
                    return false;

                ((SessionBase) DesktopContext.CurrentSession).UiController = new OffiiceUiController();

                var workflowService = new WorkflowService();
                TList<Workflow> emailReceivedWorkflows = workflowService.GetByTriggerEnumId((short)WorkflowTriggerEnumList.On_Email_Recieved);
                if (emailReceivedWorkflows.Any())
                    OfficeDesktopContext.HasOnRecievedEmailWorkFlow = true;

                _automator.SetupAutomation();
                _scheduler.SetupScheduleTimers();
            }

            return true;
        }


        #region Lookup / WatchList

        private static bool _isEmailBeingSent = false;

        public enum EmailType
        {
            Inbox,
            Compose,
            Sent,
            Attachment
        }
        #endregion

    }
}

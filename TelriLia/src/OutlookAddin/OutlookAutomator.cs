/*
 * Runs Outlook email automation on a shared five-second timer. SetupAutomation reads workflows
 * from a trigger and builds one FolderProcessor per configured folder that has a matching Archive
 * folder in the same store, then starts the timer. Each tick first moves items from the
 * registry-configured automation folder, then feeds each item in every processor's watched folder
 * through that processor's workflow. Failed items get an error category so later ticks skip them.
 * The timer is stopped while a tick runs and restarted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Logger = ZendaRex.Helper.Logger;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using MeltaRex.NetTiers.Entities;
using Microsoft.VisualBasic;
using log4net;
using Outlook = Microsoft.Office.Interop.Outlook;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using FolderProcessor = MeltaRex.Domain.Office.FolderProcessor;
using Workflow = MeltaRex.NetTiers.Entities.Workflow;

namespace TelriLia.OutlookAddin
{
	/// <summary>
	///   handles all the automation stuff
	/// </summary>
	internal class OutlookAutomator
	{
		/// <summary>
		/// Static, so every instance shares one timer; it has no synchronizing object, so Elapsed
		/// runs on a thread-pool thread.
		/// </summary>
		internal static System.Timers.Timer AutomationTimer = new System.Timers.Timer();

		static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region fields

		IOutlookAutomatable _automatable;
		/// <summary>
		/// Filled by SetupAutomation and read on every timer tick; entries are only added.
		/// </summary>
		private List<FolderProcessor> _processors = new List<FolderProcessor>();

		#endregion

		public OutlookAutomator(
			IOutlookAutomatable automatable)
		{
			this._automatable = automatable;
		}

		internal void SetupAutomation()
		{
			RegistrySettings rs = RegistrySettingGetter.GetRegistryUserConnectionSettings();

			// Milliseconds; because each tick stops and restarts the timer, the next run starts
			// five seconds after the previous one ends.
			AutomationTimer.Interval = 5000;
			// Enabled only if automation is on in the registry, but the timer is started below
			// whenever processors exist.
			AutomationTimer.Enabled = rs.OutlookIsEmailAutomationOn;
			AutomationTimer.Elapsed += this._automationTimer_Elapsed;

			// Built with no item or delegates, only to look up workflows.
			ProcessAllEmailsInOutlookFolderOnAutomaticTimer trig =
					new ProcessAllEmailsInOutlookFolderOnAutomaticTimer(
							null,
							null,
							null,
							DesktopContextBase.CurrentSession);

			List<Workflow> wfs = trig.GetWorkflows();

			foreach (Workflow wf in wfs)
			{
				WorkflowTriggerOption optionArchive =
					wf.WorkflowTriggerOptionCollection.Find(
						val =>
						val.TriggerOptionEnumId == (int)WorkflowTriggerOptionEnumList.Outlook_Folder_Name);

				const string FOLDER_ARCHIVE = "Archive";

				// Several locations can share one option separated by semicolons, so
				// "Inbox;Shared/Orders" yields two processors at most.
				string[] folderLocations = optionArchive.Value.Split
					(new string[] { ";" },
					 StringSplitOptions.RemoveEmptyEntries);

				foreach (string folderLocation in folderLocations)
				{
					FolderProcessor processor = new FolderProcessor();

					string storeName = string.Empty;
					string folderName = string.Empty;

					// A location such as "Shared/Orders" names its store first; a bare name like
					// "Orders" uses the default store.
					if (OutlookUtility.IsContainingStoreFolder(folderLocation))
					{
						string[] split = folderLocation.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

						storeName = split[0];
						folderName = split[1];
					}
					else
					{
						storeName = OutlookUtility.GetDefaultStoreName_2010Plus();
						folderName = folderLocation;
					}

					if (!string.IsNullOrWhiteSpace(folderName))
					{
						string folderId = OutlookUtility.GetFolderId_2010Plus(
							storeName,
							folderName);

						// Skips locations whose folder cannot be found.
						if (string.IsNullOrWhiteSpace(folderId)) continue;

						processor.FolderToCheckId = folderId;

						folderId = OutlookUtility.GetFolderId_2010Plus(
							storeName,
							FOLDER_ARCHIVE);

						// A processor needs an Archive folder in the same store as the watched
						// folder, otherwise the location is dropped.
						if (string.IsNullOrWhiteSpace(folderId)) continue;

						processor.ArchiveFolderId = folderId;
						processor.Workflow = wf;

						this._processors.Add(processor);
					}
				}
			}

			if (this._processors.Count > 0)
				AutomationTimer.Start();
		}

		private void _automationTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stopped first so a slow tick cannot overlap the next one; the finally block restarts
			// it.
			AutomationTimer.Stop();

			RegistrySettings settingsReg = RegistrySettingGetter.GetRegistryUserConnectionSettings();

			Outlook.NameSpace oNS = OutlookAddinModule._app.GetNamespace("MAPI");

			try
			{
				this.ProcessBuiltinAutomation(settingsReg);

				foreach (FolderProcessor fp in this._processors)
				{
					Logger.TxtFileLogger.Log("checking folder: " + fp.FolderToCheckId);

					if (string.IsNullOrWhiteSpace(fp.FolderToCheckId))
						continue;

					// Returns the folder's item ids as one comma-separated string.
					string ids = OutlookUtility.GetIdsFromFolderId(fp.FolderToCheckId);

					if (string.IsNullOrWhiteSpace(ids))
					{
						Logger.TxtFileLogger.Log("no ids found");

						continue;
					}

					string[] idsSplit = ids.Split(
						new string[] { "," },
						StringSplitOptions.RemoveEmptyEntries);

					for (int i = 0; i < idsSplit.Length; i++)
					{
						object mailItem = null;

						mailItem = oNS.GetItemFromID(
							idsSplit[i],
							System.Type.Missing);

						if (mailItem == null)
						{
							Logger.TxtFileLogger.Log("mail item == null");

							continue;
						}

						// don't process if its got this error cat
						if (OutlookMeltaRexUtility.HasCategory(
							mailItem,
							OutlookMeltaRexUtility.MELTAREX_ERROR_CATEGORY))
						{
							// Items tagged with the error category failed before and are not
							// retried.
							continue;
						}

						// Declared outside the try so the catch can tag the item. If the failure
						// happens inside CreateMeltaRexOfficeItem, this is still null when the
						// catch runs.
						OfficeDocInfo stringishItem = null;

						try
						{
							// Assigned inside the try so the catch can tell whether conversion got
							// this far.
							stringishItem =
								OutlookMeltaRexUtility.CreateMeltaRexOfficeItem(
									mailItem,
									OutlookAddinModule.EmailType.Inbox);

							List<KeyValuePair<string, string>> xmlOptsClass =
								OutlookUtility.GetXmlOptionsFromSavedFileOut(
									mailItem,
									null);

							stringishItem.FillEmailMetaDataFromXml(
								null,
								xmlOptsClass,
								DesktopContextBase.CurrentDbConn.SqlDataCache);

							// Items are handled as saved .msg files.
							stringishItem.File_Extension = ".msg";

							// Only mail items get text contents; other item types keep none.
							if (mailItem is Outlook.MailItem)
								stringishItem.ContentsAsText = OutlookUtility.GetContentsAsText((Outlook.MailItem)mailItem);

							// Links the item to its processor, so the workflow can use that
							// processor's folders.
							stringishItem.FoldersToProcess = fp;

							WorkflowEngineManagerUiCore engine = new WorkflowEngineManagerUiCore();

							ProcessAllEmailsInOutlookFolderOnAutomaticTimer automat =
								new ProcessAllEmailsInOutlookFolderOnAutomaticTimer(
									stringishItem,
									this._automatable.GetWorkflowFileEmailDelegate(),
									this._automatable.GetMoveEmailDelegate(),
									DesktopContextBase.CurrentSession);

							// Runs only the workflow this processor was built for, not every
							// workflow on the trigger.
							engine.RunSpecificWorkflowByTrigger(automat, fp.Workflow.WorkflowId);
						}
						catch (Exception exc)
						{
							Logger.TxtFileLogger.Log(exc.Message);

							// Once the item was converted, the error category is added through it;
							// otherwise it is added to the raw Outlook item.
							if (stringishItem != null)
								OutlookMeltaRexUtility.AddCategoryErrorsToMeltaRexToExplorerItem(stringishItem);
							else
								OutlookMeltaRexUtility.AddCategoryToObject(mailItem, OutlookMeltaRexUtility.MELTAREX_ERROR_CATEGORY);
						}
					}
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				// Released here on every path, including after an exception.
				if (oNS != null)
					Marshal.ReleaseComObject(oNS);

				AutomationTimer.Start();
			}
		}

		private void ProcessBuiltinAutomation(RegistrySettings settings)
		{
			Outlook.NameSpace oNS = OutlookAddinModule._app.GetNamespace("MAPI");

			// Built-in automation needs the registry switch and a folder id; either missing makes
			// this a no-op.
			if (!settings.OutlookIsEmailAutomationOn) return;

			if (string.IsNullOrWhiteSpace(settings.OutlookEmailAutomationFolderId)) return;

			Outlook.MAPIFolder folder = oNS.GetFolderFromID(
				settings.OutlookEmailAutomationFolderId,
				System.Type.Missing);

			if (folder == null)
			{
				return;
			}

			if (folder.Items.Count == 0) return;

			List<OfficeDocInfo> stringishItems =
				OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(
					folder.Items);

			// The registry chooses between filing items directly and queuing them for take-up.
			if (settings.OutlookIsAutomatedFilesToDirect)
			{
				this._automatable.MoveItemsDirect(stringishItems, false);
			}
			else
			{
				this._automatable.MoveItemsToTakeUp(stringishItems);
			}
		}

		internal void ShowAutomationOptions()
		{
			try
			{
				FormAddinModuleOutlookOptions f =
					new FormAddinModuleOutlookOptions();

				f.ShowDialog();

				//  check if timer needs shutting off
				RegistrySettings rs = RegistrySettingGetter.GetRegistryUserConnectionSettings();

				// Re-reads the settings because the dialog may have changed them.
				if (rs.OutlookIsEmailAutomationOn)
				{
					AutomationTimer.Start();
				}
				else
				{
					// The timer keeps running while workflow processors exist even with built-in
					// automation off, since ticks also serve them.
					if (_processors.Count == 0) this.StopAutomation();
				}



			}
			catch (Exception exc)
			{
				MessageBox.Show("Error with options window. " + exc.Message,
					Properties.Resources.AddinModuleManagerPelsaRioPlugginHeader);

				throw exc;
			}
		}

		public void StopAutomation()
		{
			AutomationTimer.Stop();
		}
	}
}

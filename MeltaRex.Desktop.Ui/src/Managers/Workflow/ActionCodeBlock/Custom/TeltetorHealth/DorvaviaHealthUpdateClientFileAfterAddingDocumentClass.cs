/*
 * Keeps a patient file document in step with a file on disk whenever a document is saved or a
 * custom button is pressed on selected documents. Using the added document's MRN, it first locates
 * exactly one matching file on disk, so no change is made unless that file is found. It then
 * searches for an existing document indexed with the same MRN and TYPE "PATIENT FILE". If one is
 * found, that document's file is replaced. Otherwise the file is inserted as a new document with
 * MRN, PATIENT NAME, COMPARTMENTS and TYPE indexes, and the custom document id action is run on
 * it. Any exception is shown to the user, logged and rethrown as a WorkflowException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using SearchCriteria = MeltaRex.Domain.SearchCriteria.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth
{
	class DorvaviaHealthUpdateClientFileAfterAddingDocumentClass : ActionClass
	{
		static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		internal DorvaviaHealthUpdateClientFileAfterAddingDocumentClass()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.Dorvavia_Health_Update_Client_File_After_Adding_Document;
			this.Name = "Dorvavia Health Update Client File After Adding Document";
		}

		public override object RunCodeBlock(TriggerClass trigger)
		{
			Log.Debug("");
			try
			{
				// Set before any work so the UI refreshes even when the action returns early.
				trigger.RefreshUiOnCompletion = true;

				var nDocumentId = GetDocumentIdFromTrigger(trigger);
				// Returns false here, whereas the later early exits return null.
				if (nDocumentId == null)
					return false;

				var bllDocument = new BLDocumentManager(DesktopContextBase.CurrentSession);
				var documentInfoAdded = bllDocument.Read_Document_Info_ByID(nDocumentId.Value);
				Log.Debug("");
				if (documentInfoAdded == null)
					return null;

				if (documentInfoAdded.PropValueAndTypes.Count == 0)
					return null;

				Log.Debug("");
				var searchCriteriaList = GetSearchCriteriaFromDocumentInfoAdded(documentInfoAdded);
				// Exactly two criteria are expected, MRN and TYPE.
				// GetSearchCriteriaFromDocumentInfoAdded returns null when the document has no
				// MRN.
				if(searchCriteriaList == null || searchCriteriaList.Count != 2)
					return null;

				Log.Debug("");
				// we need to first get the file path to make sure that we have this first before making any changes
				// get the path that matches the option Windows file matches this pattern
				var filePathToUpdate = GetFilePathThatMatchesFilePattern(documentInfoAdded, ActionOptionList);
				if (string.IsNullOrWhiteSpace(filePathToUpdate))
					return null;

				Log.Debug("");

				// Null means no document yet carries this MRN with TYPE "PATIENT FILE", so the
				// else branch creates one.
				var documentToUpdate = GetDocumentToUpdateFromSearch(searchCriteriaList);
				if (documentToUpdate != null)
				{
					Log.Debug("");
					// we are going to replace the file of the existing patient document
					if (UpdateFile(documentToUpdate.Document_ID, filePathToUpdate))
					{
						Log.Debug("");
						MessageManager.Show_Information("Patient file updated successfully.");
					}
					else
					{
						Log.Debug("");
						MessageManager.Show_Information("Error updating patient file.");
					}
				}
				else
				{
					Log.Debug("");
					// this document does not exist, so we need to add this client

					var ownerName = bllDocument.Read_Group_Owner_Name_From_NodeID(19);
					// The property type list is passed to every AddNewIndex call below.
					var listPropTypes = bllDocument.SelectPropTypesFromCache(null, null, null, null, null, false);

					//get the file to be inserted
					var doc = Doc.CreateDoc(DesktopContextBase.CurrentSession, filePathToUpdate, filePathToUpdate, ownerName,
						DesktopContextBase.CurrentSession.Current_User_ID, new List<string>().ToArray(), null, null,
						null, DesktopContextBase.CurrentSession.Current_User_Login_Name);

					// set the index
					var mrnPropType = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "MRN");
					// MRN is known to be present here, because
					// GetSearchCriteriaFromDocumentInfoAdded would otherwise have returned null.
					TeltetorHelper.AddNewIndex(doc, "MRN", mrnPropType.Value_Display_Name, listPropTypes);

					// PATIENT NAME is not checked earlier. If it is absent, Find returns null and
					// the dereference throws, which the outer catch reports and rethrows.
					var nameProptype = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "PATIENT NAME");
					TeltetorHelper.AddNewIndex(doc, "PATIENT NAME", nameProptype.Value_Display_Name, listPropTypes);

					TeltetorHelper.AddNewIndex(doc, "COMPARTMENTS", "6. PATIENT LETTERS", listPropTypes);
					// Setting TYPE to "PATIENT FILE" together with the MRN makes the new document
					// match the search criteria, so later runs update it instead of inserting
					// another.
					TeltetorHelper.AddNewIndex(doc, "TYPE", "PATIENT FILE", listPropTypes);

					var listDocs = new List<Doc>();
					listDocs.Add(doc);

					// first insert the file
					var docInserter = new DocInserter_InitalVersion(DesktopContextBase.CurrentSession, doc.InsertFromPath, doc, 19,
						MeltaRex.Domain.ConstsToRefactor.Default_Buffer_Size, doc.Original_File_Name, null, false, false, true, DesktopContextBase.CurrentSession.File_Description_PropTypes);
					// The document is inserted under the same node id used for the owner name
					// lookup above.
					docInserter.Execute();
					Log.Debug("");
					// next update the custom document id for the newly inserted document
					var updateCustomDocumentId = new DorvaviaHealthUpdateCustomDocumentIdClass();
					// The new Doc is wrapped in a saved-document trigger so that the custom
					// document id action runs on it as if it had just been saved.
					TriggerClass newDocumentTrigger = new AfterSavingADocumentIntoPelsaRioTrigger(doc, DesktopContextBase.CurrentSession);
					updateCustomDocumentId.RunCodeBlock(newDocumentTrigger);
					Log.Debug("");
					MessageManager.Show_Information("Patient file updated successfully.");
					Log.Debug("");
				}
				Log.Debug("");
				return null;
			}
			catch (Exception ex)
			{
				// The error is shown and logged here, and then rethrown as a WorkflowException
				// carrying the same message.
				MessageManager.Show_Error(ex.Message);
				MessageManager.Write_Error(ex);
				throw new WorkflowException(ex.Message);
			}
		}

        /// <summary>
        /// Returns the boolean that Update_Document gives for replacing the document's file with
        /// the file at filePath.
        /// </summary>
        private bool UpdateFile(int documentId, string filePath)
		{
			// update document file
			bool bDocInfoAddedAlreadyExist = true;
			bool bShowDocumentInfoAddedAlreadyExist = false;

			IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
			if (addFileManager.Update_Document(bDocInfoAddedAlreadyExist, bShowDocumentInfoAddedAlreadyExist, documentId, filePath, null))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The Windows_file_matches_this_pattern option is required. Without it a WorkflowException
		/// is thrown, which RunCodeBlock reports and rethrows.
		/// </summary>
		private string GetFilePathThatMatchesFilePattern(Doc documentToUpdate, List<ActionOptionClass> ActionOptionList)
		{
			// Option 1 the path of the file
			var OptionDestinationPattern = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Windows_file_matches_this_pattern);
			if (OptionDestinationPattern == null)
				throw new WorkflowException("Missing Windows_file_matches_this_pattern option");

			return GetFilePath(documentToUpdate, OptionDestinationPattern.Value);
		}

		private Doc GetDocumentToUpdateFromSearch(List<SearchCriteria> searchCriteriaList)
		{
			var bllDocument = new BLDocumentManager(DesktopContextBase.CurrentSession);
			var listDocIdsAlreadyFound = bllDocument.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, false, 1, 1, false, false, true);
			if (listDocIdsAlreadyFound.Count == 0)
				return null;

			// With several matches the user is warned, and the first returned id is used.
			if (listDocIdsAlreadyFound.Count > 1)
				MessageManager.Show_Information("Mulitple files in MeltaRex has the same MRN and is TYPE - PATIENT FILE. Make only one have TYPE - PAITENT FILE. The first file found will be updated.");

			return bllDocument.Read_Document_Info_ByID(listDocIdsAlreadyFound[0]);
		}

		/// <summary>
		/// Builds two EXACT criteria: MRN equal to the added document's MRN display value, and TYPE
		/// equal to "PATIENT FILE". It returns null with a message when the document has no MRN. It
		/// throws when the MRN or TYPE index types are not defined.
		/// </summary>
		private List<SearchCriteria> GetSearchCriteriaFromDocumentInfoAdded(Doc documentInfoAdded)
		{
			var listSearchCriteria = new List<SearchCriteria>();

			var bllDocument = new BLDocumentManager(DesktopContextBase.CurrentSession);
			var mrnPropValAndType = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "MRN");
			if (mrnPropValAndType == null)
			{
				MessageManager.Show_Information("An MRN was not found on the document. Therefore the patient file cannot be updated.");
				return null;
			}

			// get the mrn prop type
			var mrnPropType = bllDocument.Read_Document_Property_Type_BySystemName_FromCache("MRN", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
			if (mrnPropType == null)
				throw new WorkflowException("index: MRN does not exist");

			var criteria = new SearchCriteria(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, mrnPropType, "EXACT", mrnPropValAndType.Value_Display_Name);
			listSearchCriteria.Add(criteria);

			// get the type prop type
			var typePropType = bllDocument.Read_Document_Property_Type_BySystemName_FromCache("TYPE", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
			if (typePropType == null)
				throw new WorkflowException("index: TYPE does not exist");

			criteria = new SearchCriteria(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, typePropType, "EXACT", "PATIENT FILE");
			listSearchCriteria.Add(criteria);

			return listSearchCriteria;
		}

		/// <summary>
		/// Takes the id of the saved document, or the first selected id from a custom button. Any
		/// other trigger, a missing document or an empty selection gives null.
		/// </summary>
		private int? GetDocumentIdFromTrigger(TriggerClass trigger)
		{
			// now get the file that matches
			if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
			{
				if (((AfterSavingADocumentIntoPelsaRioTrigger) trigger).DocumentInfoAdded != null)
					return ((AfterSavingADocumentIntoPelsaRioTrigger) trigger).DocumentInfoAdded.Document_ID;
			}
			else if (trigger is CustomButtonTrigger)
			{
				if (((CustomButtonTrigger)trigger).DocumentIds.Count > 0)
					return ((CustomButtonTrigger)trigger).DocumentIds[0];
			}
			return null;
		}

		private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
		{
			if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
				return true;
			return false;
		}

		/// <summary>
		/// The pattern is split into a directory and a file mask, and the "[MRN]" token in the mask
		/// is replaced with the document's MRN. Spaces are removed from the MRN and it is passed
		/// through TeltetorHelper.GetStringWithWildCardBetweenEachCharacter. The mask is uppercased
		/// before the replacement, so a lowercase "[mrn]" in the option is also matched.
		/// </summary>
		internal string GetFilePath(Doc documentInfoToUpdate, string pathPattern)
		{
			var path = Path.GetDirectoryName(pathPattern);
			if(!Directory.Exists(path))
			{
				MessageManager.Show_Information("P Drive is not setup on this computer. Please get IT to connect it.");
				return null;
			}

			// A trailing backslash is added so the directory always ends with a separator.
			if (!path.EndsWith(@"\"))
				path += @"\";

			var filePattern = Path.GetFileName(pathPattern);
			if(string.IsNullOrWhiteSpace(pathPattern))
			{
				MessageManager.Show_Information("pathPattern does not exist");
				return null;
			}

			// get mrn value from document info
			var mrnPropTypeList = documentInfoToUpdate.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "MRN");
			// Exactly one MRN entry with a non-blank value is required. Zero or several entries
			// stop the lookup.
			if(mrnPropTypeList.Count != 1 || string.IsNullOrWhiteSpace(mrnPropTypeList[0].Value_Display_Name))
			{
				MessageManager.Show_Information("There is either no MRN on this document or more than one. Cannot update patient file");
				return null;
			}

			var mrnNumber = TeltetorHelper.GetStringWithWildCardBetweenEachCharacter(mrnPropTypeList[0].Value_Display_Name.Replace(" ", ""));

			filePattern = filePattern.ToUpper().Replace("[MRN]", mrnNumber);

			// get all files that matches
			var filesFound = Directory.GetFiles(path, filePattern, SearchOption.TopDirectoryOnly);

			if(filesFound.Length == 0)
			{
				var dlgResult = MessageManager.Show_Question_YesNo("No patient file contains MRN: " + mrnPropTypeList[0].Value_Display_Name + ". Please fix MRN for patient file or create one. Do you wish to try again?");
				if (dlgResult == DialogResult.Yes)
				{
					// Answering Yes retries by calling this method again, so the user can rename
					// files on disk and repeat the search until one file matches or they answer
					// No.
					return GetFilePath(documentInfoToUpdate, pathPattern);
				}
				return null;
			}

			if (filesFound.Length > 1)
			{
				var dlgResult = MessageManager.Show_Question_YesNo("Multiple patient files match MRN: " + mrnPropTypeList[0].Value_Display_Name + ". Please fix patient file names. Do you wish to try again?");
				if (dlgResult == DialogResult.Yes)
				{
					return GetFilePath(documentInfoToUpdate, pathPattern);
				}
				return null;
			}

			// Exactly one file matched, and its full path is returned.
			return filesFound[0];
		}
	}
}

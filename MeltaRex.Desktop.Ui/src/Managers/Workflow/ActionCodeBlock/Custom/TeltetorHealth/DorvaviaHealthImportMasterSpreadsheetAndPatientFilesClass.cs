/*
 * Imports a master CSV of patients into the document store and attaches each patient's letter
 * file. The file is matched by MRN against a configured path pattern. RunCodeBlock reads the CSV,
 * then handles each row with a non-blank MRN in two steps. SavePatientWordDoc locates the letter
 * and either updates the existing patient document or inserts a new one. SaveDetailsWordDoc then
 * creates a "DETAILS FILE" document holding the row's columns as index values, plus any import
 * error from the first step. Both steps find existing documents through an exact MRN and TYPE
 * search, and both write problems to an appended log file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;

using ZendaRex.Helper;
using ZendaRex.Helper.Csv;
using ZendaRex.Helper.Database;
using ZendaRex.Helper.Folder;


namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth
{
  internal class DorvaviaHealthImportMasterSpreadsheetAndPatientFilesClass
		:
			ActionClass
	{
    /// <summary>
    /// Fixed location of the master spreadsheet; the confirmation prompt and the existence check
    /// both use this same path.
    /// </summary>
    string masterCsvPath = FolderPathsConsts.MeltaRexDataAppDataPath + @"\master.csv";
    
    /// <summary>
    /// Ties this action class to its workflow enum entry and sets the display name.
    /// </summary>
    internal DorvaviaHealthImportMasterSpreadsheetAndPatientFilesClass()
		{
      this.WorkflowActionEnumData = WorkflowActionEnumList.Dorvavia_Health_Import_Master_Spreadsheet_And_Patient_Files;
      this.Name = "Dorvavia Health Import Master Spreadsheet And Patient Files";			
		}


    /// <summary>
    /// Always returns null. A missing CSV or a declined prompt ends the run before anything is
    /// written. Cancelling ends it after the current row, so the "IMPORT END" line is not logged.
    /// </summary>
    public override object RunCodeBlock( TriggerClass trigger )
    {
      if ( System.Windows.Forms.DialogResult.No == MessageManager.Show_Question_YesNo("This will import patient details and files from " + this.masterCsvPath  
                                                                                      +  ". Make sure to fix headers so they all match. Do you wish to continue?" ) )
        return null;


      // The log is opened in append mode, so each run's START/END block follows earlier runs in
      // the same file.
      StreamWriter logFile = new StreamWriter(FolderPathsConsts.MeltaRexLogsFolder + @"\PatientImportLog.txt", true);
      logFile.AutoFlush = true;
      logFile.WriteLine("***** IMPORT START ******" );
      CsvImportManager csvImportManager = new CsvImportManager();
      // This check runs before the try block, so on this early return the progress dialog has not
      // been shown yet and the log is closed here by hand.
      if ( ! File.Exists(this.masterCsvPath) )
      {
        MessageManager.Show_Information(this.masterCsvPath + " file does not exist.");
        logFile.Close();
        return null;
      }
      // The column names read later ("NAME", "MRN", "recall year", and so on) must match the CSV
      // headers, which is what the prompt warns about.
      DataTable csvData = csvImportManager.ReadCsvFileToDataTable( this.masterCsvPath, true);
      
      BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
      // Node 19 is also the target node passed to both document inserters, so the group owner
      // matches the node that new documents go into.
      string groupOwner = docManager.Read_Group_Owner_Name_From_NodeID(19);
      // The property types are loaded once and reused for every row when index values are added.
      List<PropType> typeList = docManager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, null, null, PropType.EnumPropertyCategory.ALL, false, null);
      UiProgressBar progressBar = new UiProgressBar();
      progressBar.ShowLoadingDialog(csvData.Rows.Count, "Importing Patient Files...");
      try
      {
        foreach ( DataRow row in csvData.Rows)
        {
          string importErrorMessage = string.Empty;
          string name = row["NAME"].ToString();
          string mrn = row["MRN"].ToString();

          // The progress bar advances before the MRN check, so rows that get skipped still count
          // toward the total set from Rows.Count.
          progressBar.Step(name);

          // Rows without an MRN are skipped with no log entry, because every lookup and file match
          // depends on it.
          if (string.IsNullOrWhiteSpace(mrn))
            continue;

          
            
						// A false result means the file search threw; the whole row, details
						// document included, is then dropped. A true result can still carry an
						// error message, for example when no letter was found.
						if ( ! SavePatientWordDoc(row, typeList, logFile, groupOwner, out importErrorMessage))
							continue;

            // The message from the patient step is stored as the details document's "IMPORT ERROR"
            // index, so rows whose letter failed still get a details record.
            SaveDetailsWordDoc(row, typeList, logFile, groupOwner, importErrorMessage);

				  // Cancellation is checked only after a row is fully processed, so a row is never
				  // left half imported.
				  if (progressBar.Cancelled)
					  return null;

        }

        logFile.WriteLine("***** IMPORT END ******");
        logFile.Close();
        return null;

      }
      finally
      {
        // Runs on every exit, including exceptions from the search-criteria builders, which
        // nothing in this class catches.
        progressBar.Close();
        logFile.Close();
      }

    }

    /// <summary>
    /// Acts only when no single "DETAILS FILE" document with this MRN is found; an existing details
    /// document is left unchanged.
    /// </summary>
    private void SaveDetailsWordDoc(DataRow row, List<PropType> typeList, StreamWriter logFile, string groupOwner, string importErrorMessage)
    {
      string name = row["NAME"].ToString();						
      string mrn = row["MRN"].ToString();
      string dob = row["DOB"].ToString();
      string lastVisit = row["LAST VISIT"].ToString();
      string doctor = row["DOCTOR"].ToString();
      // This is the only column header in lower case, so the CSV header must be spelled exactly
      // "recall year".
      string recallYear = row["recall year"].ToString();
      string notes = row["NOTES"].ToString();
      string location = row["FILE LOCATION"].ToString();
      string locationDetails = row["LOCATION DETAILS"].ToString();
      string deceased = row["DECEASED"].ToString();
      string hvc = row["HCV"].ToString();


      bool wasUpdated = false;
      bool detailsIsSame = false;

      List<SearchCriteria> searchCriteriaList = this.GetDetailsDocumentSearchCriteria(mrn);
      // Returns null both when nothing matches and when the search returns other than exactly one
      // id.
      Doc existingPatientDetailsDocInfo = this.GetDocumentToUpdateFromSearch(searchCriteriaList);

      if (existingPatientDetailsDocInfo == null)
      {
        BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
        BLSecurityManager secManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
        if (!Directory.Exists(FolderPathsConsts.StaticAppDataTempFolder))
          Directory.CreateDirectory(FolderPathsConsts.StaticAppDataTempFolder);

        // An empty placeholder file stands in as the document body, because the document is
        // created from a path.
        string detailsFilePath = FolderUtility.GetSafePath("DETAILS.doc", FolderPathsConsts.StaticAppDataTempFolder);
        if (!File.Exists(detailsFilePath))
        {
          StreamWriter sw = new StreamWriter(detailsFilePath, false);
          sw.Close();
        }
        // The placeholder path is passed as both source arguments, so the stored original file
        // name comes from the placeholder.
        Doc newDoc = Doc.CreateDoc(DesktopContextBase.CurrentSession, detailsFilePath, detailsFilePath, groupOwner,
                                  DesktopContextBase.CurrentSession.Current_User_ID, null, null,null,null, DesktopContextBase.CurrentSession.Current_User_Login_Name);
        TeltetorHelper.AddNewIndex(newDoc, "PATIENT NAME", name, typeList); 
        TeltetorHelper.AddNewIndex(newDoc, "COMPARTMENTS", "1. DETAILS", typeList);
        TeltetorHelper.AddNewIndex(newDoc, "MRN", mrn, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "DOB:", dob, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "LAST VISIT", lastVisit, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "DOCTOR", doctor, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "NOTES", notes, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "RECALL YEAR", recallYear, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "FILE LOCATION", location, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "LOCATION DETAILS", locationDetails, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "DECEASED", deceased, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "HCV", hvc, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "IMPORT ERROR", importErrorMessage, typeList);
        TeltetorHelper.AddNewIndex(newDoc, "TYPE", "DETAILS FILE", typeList);
        // All new documents in this class get ID "1" together with a TYPE value, and the later
        // MRN+TYPE searches rely on that TYPE.
        TeltetorHelper.AddNewIndex(newDoc, "ID", "1", typeList);

        List<Doc> docList = new List<Doc>();
        docList.Add(newDoc);

        // Inserts into node 19 as an initial version, reading the placeholder file through
        // InsertFromPath.
        DocInserter_InitalVersion docInserter = new DocInserter_InitalVersion(DesktopContextBase.CurrentSession, newDoc.InsertFromPath, newDoc, 19, ConstsToRefactor.Default_Buffer_Size, newDoc.Original_File_Name, null, false, false, true, DesktopContextBase.CurrentSession.File_Description_PropTypes);
        docInserter.Execute();

        SecurityAccess newSecAccess = new SecurityAccess(DesktopContextBase.CurrentSession);
        // Everyone gets every document bit except the one from ConvertToBit(4), while the "is set"
        // mask covers all bits, so that one bit is explicitly withheld rather than left unset.
        newSecAccess.Bit_Access_Mask = SecurityAccess.Get_Max_Document_Bits() - SecurityAccess.ConvertToBit(4);
        newSecAccess.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Document_Bits();
        newSecAccess.Object_ID = newDoc.Document_ID;
        newSecAccess.Object_Type = SecurityAccess.Object_Type_Enum.DOCUMENT;
        newSecAccess.Entity_ID = -1;
        newSecAccess.Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE;
        // Any access entries the insert created for the new document are removed first, so the
        // single Everyone entry saved next is the only one left.
        List<SecurityAccess> datIgnoreList = secManager.Select_Security_Access_List(newDoc.Document_ID, SecurityAccess.Object_Type_Enum.DOCUMENT);
        foreach ( SecurityAccess sec in datIgnoreList)
          secManager.Delete_Security_Access(sec);

        secManager.Save_Security_Access(newSecAccess);

        if (!string.IsNullOrWhiteSpace(detailsFilePath))
        {
          try
          {
            // The temp placeholder is no longer needed once inserted; a failed delete is ignored
            // so the row still counts as imported.
            File.Delete(detailsFilePath);
          }
          catch (Exception)
          {
          }
        }

      }
    }
    
    /// <summary>
    /// Returns false only when the file lookup throws. A missing or ambiguous letter returns true
    /// with importErrorMessage set, and a found letter either updates or inserts.
    /// </summary>
    private bool SavePatientWordDoc(DataRow row, List<PropType> typeList, StreamWriter logFile, string groupOwner, out string importErrorMessage)
    {
					string name=row["NAME"].ToString();						
        	string mrn=row["MRN"].ToString(); 
					
      string wordFile = string.Empty;
					try
					{
						// Exceptions here come from the missing pattern option or from
						// Directory.GetFiles, for example when the folder does not exist, so a bad
						// pattern option fails every row.
						wordFile = this.GetFilePathThatMatchesFilePattern(mrn, name, logFile, out importErrorMessage);
						if (string.IsNullOrWhiteSpace(wordFile))
							return true;
					}
					catch (Exception)
					{
						importErrorMessage = "ERROR WITH MRN\t" + name + "\t"+mrn;
						logFile.WriteLine(importErrorMessage);  
						return false;
					}
					
					
					bool wasUpdated = false;
					// These search-criteria calls sit outside the try block, so a missing MRN or
					// TYPE index aborts the whole import rather than one row.
					List<SearchCriteria> searchCriteriaList = this.GetPatientDocumentSearchCriteria(mrn);
					Doc updateDoc = GetDocumentToUpdateFromSearch(searchCriteriaList);


					if (updateDoc != null)
					{					
					  // Finding an existing "PATIENT FILE" document for this MRN means an earlier
					  // row carried the same MRN, so the CSV may contain duplicates.
					  importErrorMessage = "EXCEL - excel may have duplicate mrn" + "\t" + name + "\t"+mrn;
					  logFile.WriteLine(importErrorMessage);
						wasUpdated = true;
            // Passing true replaces the file within the same version rather than adding a new one;
            // on failure the duplicate message is overwritten by the update error.
            if (!UpdateFile(wasUpdated, updateDoc.Document_ID, wordFile))
            {				
              importErrorMessage = "CANNOT UPDATE PATIENT DOC" + "\t" + name + "\t" + mrn;
              logFile.WriteLine(importErrorMessage);  
            }
					}
          else
					{
        		// The letter file's own path is used as the insert source, so the matched file is
        		// uploaded as it is.
        		Doc newDoc = Doc.CreateDoc(DesktopContextBase.CurrentSession, wordFile, wordFile, groupOwner, DesktopContextBase.CurrentSession.Current_User_ID, new List<string>().ToArray(), null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);
						TeltetorHelper.AddNewIndex(newDoc, "PATIENT NAME", name, typeList);  
						TeltetorHelper.AddNewIndex(newDoc, "COMPARTMENTS", "6. PATIENT LETTERS", typeList);
						TeltetorHelper.AddNewIndex(newDoc, "MRN", mrn, typeList);
						TeltetorHelper.AddNewIndex(newDoc, "TYPE", "PATIENT FILE", typeList);
						TeltetorHelper.AddNewIndex(newDoc, "ID", "1", typeList);
            List<Doc> docList = new List<Doc>();
            docList.Add(newDoc);

            DocInserter_InitalVersion docInserter = new DocInserter_InitalVersion(DesktopContextBase.CurrentSession, newDoc.InsertFromPath, newDoc, 19, ConstsToRefactor.Default_Buffer_Size, newDoc.Original_File_Name, null, false, false, true, DesktopContextBase.CurrentSession.File_Description_PropTypes);
						docInserter.Execute();
					}
      return true;

					
    }



    /// <summary>
    /// Forwards to the add-file manager with index naming turned off and returns its success flag.
    /// </summary>
    bool UpdateFile( bool isSameVersion, int documentId, string filePath)
    {
      bool indexName = false;
      IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
      if ( addFileManager.Update_Document(isSameVersion, indexName, documentId, filePath, null))
        return true;
      else
        return false;
    }



    Doc GetDocumentToUpdateFromSearch(List<SearchCriteria> searchCriteriaList)
    {
      BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
      // The returned id list must hold exactly one entry; zero, or any other count, is treated as
      // "nothing to update".
      List<int> documentIdFromSearchCriteria = docManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, false, 1, 1, false, false, true);
      if (documentIdFromSearchCriteria.Count != 1 )
        return null;
      return docManager.Read_Document_Info_ByID(documentIdFromSearchCriteria[0], null);
    }


    string GetFilePathThatMatchesFilePattern(string mrn, string name, StreamWriter logFile, out string importErrorMessage)
    {
      // The pattern comes from the action's configured options, not from the CSV.
      ActionOptionClass actionOption = this.ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Windows_file_matches_this_pattern);
      if (actionOption == null)
        throw new WorkflowException("Missing Windows_file_matches_this_pattern option");

      return GetFilePath(mrn, name, actionOption.Value, logFile, out importErrorMessage);

    }

    /// <summary>
    /// The MRN is not written literally into the file name. Its spaces are removed, the helper
    /// rewrites it with wildcards, and the result replaces the "[MRN]" token in the pattern's file
    /// name. With the pattern C:\Letters\*[mrn]*.doc and MRN "12 34", "1234" goes to the helper,
    /// and its output replaces [MRN] in "*[MRN]*.DOC".
    /// </summary>
    internal string GetFilePath(string mrn, string name, string pathPattern, StreamWriter logFile, out string importErrorMessage)
    {
			importErrorMessage = string.Empty;
      string folderPath = Path.GetDirectoryName(pathPattern) + @"\";
      string fileName = Path.GetFileName(pathPattern);
      string mrnBetweenWildCharacters = TeltetorHelper.GetStringWithWildCardBetweenEachCharacter(mrn.Replace(" ", ""));
      // The file name is upper-cased first so the "[MRN]" token is found whatever case the option
      // uses.
      fileName = fileName.ToUpper().Replace("[MRN]", mrnBetweenWildCharacters);

      // Only the top folder is searched, and the pattern must match exactly one file; zero or
      // several matches give null and a logged reason.
      string[] files = Directory.GetFiles(folderPath, fileName, SearchOption.TopDirectoryOnly);

      if (files.Length == 0)
      {
				importErrorMessage = "WORD - no letters in word with this mrn:\t" + name + "\t"+mrn;
				logFile.WriteLine(importErrorMessage);  
				return null;
      }
      else if (files.Length > 1)
      {
				importErrorMessage = "WORD - multiple letters in word with same mrn:\t" + name + "\t"+mrn;
				logFile.WriteLine(importErrorMessage);  
				return null;
      }

      return files[0];

    }

    /// <summary>
    /// Builds a two-part exact search, MRN plus TYPE "DETAILS FILE", matching the index values set
    /// when a details document is created.
    /// </summary>
    private List<SearchCriteria> GetDetailsDocumentSearchCriteria(string mrn)
    {
      List<SearchCriteria> searchCriteriaList = new List<SearchCriteria>();

      BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

      PropType mrnIndexPropType = docManager.Read_Document_Property_Type_BySystemName_FromCache("MRN", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.ALL);
      // Throws instead of returning partial criteria, because without the TYPE filter an MRN
      // search would also match patient files.
      if (mrnIndexPropType == null)
        throw new WorkflowException("index: MRN does not exist");
      SearchCriteria mrnSearch = new SearchCriteria(DesktopContextBase.CurrentSession, mrnIndexPropType, "EXACT", mrn);
					searchCriteriaList.Add(mrnSearch);


      
      PropType typeIndexPropType = docManager.Read_Document_Property_Type_BySystemName_FromCache("TYPE", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.ALL);
      if (typeIndexPropType == null)
        throw new WorkflowException("index: TYPE does not exist");
      SearchCriteria typeSearch = new SearchCriteria(DesktopContextBase.CurrentSession, typeIndexPropType, "EXACT", "DETAILS FILE");
					searchCriteriaList.Add(typeSearch);


      return searchCriteriaList;
    }

    /// <summary>
    /// Same as the details search except that TYPE is "PATIENT FILE", so the two document kinds
    /// never match each other's searches.
    /// </summary>
    private List<SearchCriteria> GetPatientDocumentSearchCriteria(string mrn)
    {
          List<SearchCriteria> searchCriteriaList = new List<SearchCriteria>();


      BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

      PropType mrnIndexPropType = docManager.Read_Document_Property_Type_BySystemName_FromCache("MRN", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.ALL);
      if (mrnIndexPropType == null)
        throw new WorkflowException("index: MRN does not exist");
      SearchCriteria mrnSearch = new SearchCriteria(DesktopContextBase.CurrentSession, mrnIndexPropType, "EXACT", mrn);
					searchCriteriaList.Add(mrnSearch);


      
      PropType typeIndexPropType = docManager.Read_Document_Property_Type_BySystemName_FromCache("TYPE", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.ALL);
      if (typeIndexPropType == null)
        throw new WorkflowException("index: TYPE does not exist");
      SearchCriteria typeSearch = new SearchCriteria(DesktopContextBase.CurrentSession, typeIndexPropType, "EXACT", "PATIENT FILE");
					searchCriteriaList.Add(typeSearch);


      return searchCriteriaList;
    }
    Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
    {
      // Casts directly, so any trigger of another type throws InvalidCastException;
      // CheckTriggerIsCorrectClass performs the matching type test.
      var afterSavingTrigger = (MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers.AfterSavingADocumentIntoPelsaRioTrigger)trigger;
      return afterSavingTrigger.DocumentInfoAdded;
    }


    /// <summary>
    /// Returns true only for the after-saving trigger type that GetDocumentInfoAddedFromTrigger
    /// expects.
    /// </summary>
    bool CheckTriggerIsCorrectClass(TriggerClass trigger)
    {
      if (!(trigger is MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers.AfterSavingADocumentIntoPelsaRioTrigger))
      {
        return false;
      }
      else
        return true;
    }

  }
}

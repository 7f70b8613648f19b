/*
 * Runs as a workflow action after a document is saved and gives that document the next number of
 * the user-defined "ID" index, counted among documents with the same patient name and compartment.
 * RunCodeBlock runs a fixed chain: it checks the trigger type, reads the saved document, looks up
 * the ID index type, confirms the PATIENT NAME and COMPARTMENTS indexes, builds three search
 * criteria, derives the next number and links it to the document. A failed check ends the action
 * quietly, while exceptions are shown, logged and rethrown as WorkflowException. Further helpers
 * find a file by a patient's MRN and replace a document's file, and a small static helper class
 * builds wildcard patterns and adds indexes in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using System.Windows.Forms;
using System.IO;
using MeltaRex.Desktop.Ui.Managers.FormManagement;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth
{
    class DorvaviaHealthUpdateCustomDocumentIdClass : ActionClass
    {
        internal DorvaviaHealthUpdateCustomDocumentIdClass()
        {
            // The enum value ties this class to its entry in the workflow action list, and Name is
            // the label given for it.
            base.WorkflowActionEnumData = WorkflowActionEnumList.Dorvavia_Health_Update_Custom_Document_Id;
            this.Name = "Dorvavia Health Update Custom Document Id";

        }
        /// <summary>
        /// Each path returns null, so the return value carries nothing. The only effect is the
        /// saved ID index, and a failed check stops before anything is written.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            try
            {

                //Check trigger is correct - must be AfterSavingADocumentIntoPelsaRioTrigger

                if (!CheckTriggerIsCorrectClass(trigger))
                {
                    // Other trigger types would fail the cast in GetDocumentInfoAddedFromTrigger,
                    // so this check must run first.
                    return null;
                }

                //GET DOCUMENT INFO
                Doc documentInfoAdded = GetDocumentInfoAddedFromTrigger(trigger);

                if (documentInfoAdded == null)
                {
                    return null;
                }

                //GET CUSTOM DOCUMENT ID PROPERTY TYPE
                PropType customDocumentIdIndexType = GetCustomDocumentIdIndexType();
                // GetCustomDocumentIdIndexType has already shown the user an information message
                // in this case.
                if (customDocumentIdIndexType == null)
                {
                    return null;
                }

                //CHECK DOCUMENT INFO HAS REQUIRED INDEXES
                if (!DocumentInfoHasRequiredIndexes(documentInfoAdded))
                {
                    return null;
                }

                //GET SEARCH CRITERIA FROM DOCUMENTINFOADDED : SEARCH CRITERIA
                List<SearchCriteria> searchCriteriaList = GetSearchCriteriaFromDocumentInfoAdded(documentInfoAdded);
                // The list must hold exactly patient name, compartment and ID criteria. Null means
                // the patient name or compartment value was missing from the document.
                if (searchCriteriaList == null || searchCriteriaList.Count != 3)
                {
                    return null;
                }
                //GET NEXT CUSTOM DOCUMENT ID FROM MELTAREX BASED ON SEARCH CRITERIA

                int newCustomDocumentId = GetNextCustomDocumentId(searchCriteriaList);


                //ADD INDEX ON DOCUMENTINFOADDED 
                if (!SaveCustomDocumentIdOnDocument(documentInfoAdded.Document_ID, customDocumentIdIndexType, newCustomDocumentId))
                {
                    return null;
                }

                // Success also returns null, the same as every early exit.
                return null;
            }

            catch (Exception ex)
            {
                // The user sees only the message text. The full exception goes to the log before
                // it is rethrown, wrapped with that message alone.
                MessageManager.Show_Error(ex.Message);
                MessageManager.Write_Error(ex);
                throw new WorkflowException(ex.Message);
            }
        }


        private PropType GetCustomDocumentIdIndexType()
        {
            BLDocumentManager bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Looks up the static, user-defined type with system name "ID" from the cache.
            // GetSearchCriteriaFromDocumentInfoAdded repeats the same lookup on its own.
            PropType customDocumentIdIndexType = bl.Read_Document_Property_Type_BySystemName_FromCache("ID", PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.UserDefined);
            if (customDocumentIdIndexType == null)
            {
                MessageManager.Show_Information("index: ID does not exist");
                return null;
            }
            return customDocumentIdIndexType;
        }

        /// <summary>
        /// Checks only that an index with each system name exists, not that its value is filled in.
        /// </summary>
        private bool DocumentInfoHasRequiredIndexes(Doc documentInfoAdded)
        {


            //HAS INDEX COMPARTMENTS
            if (!documentInfoAdded.PropValueAndTypeUserDefined.Exists(val => val.Property_Type_System_Name == "COMPARTMENTS"))
                return false;

            //HAS INDEX Patient Name
            if (!documentInfoAdded.PropValueAndTypeUserDefined.Exists(val => val.Property_Type_System_Name == "PATIENT NAME"))
                return false;


            return true;
        }

        /// <summary>
        /// Replaces the stored file of documentId with filePath through the add-file manager. On
        /// success it refreshes the version history window, the document view and every search
        /// window. On failure it returns false without refreshing.
        /// </summary>
        private bool UpdateFile(int documentId, string filePath)
        {
            bool updateFile = true;
            bool useLatest = false;
            //UPDATE FILE
            MeltaRex.Desktop.Ui.Managers.AddFiles.IAddFileManager am = DesktopContext.UiGateway.CreateAddFileManager();
            if (am.Update_Document(updateFile, useLatest, documentId, filePath, null))
            {
                FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
                FormManager.Full_Refresh_Form_DockContent_DocumentView(true, true);
                FormManager.Full_Refresh_All_Form_DockContent_Search();
                return true;
            }
            return false;
        }

        private string GetFilePathThatMatchesFilePattern(Doc documentToUpdate, List<ActionOptionClass> ActionOptionList)

        {
            // Takes the first option of that kind. Without one the action cannot build a path, so
            // it throws instead of returning null.
            ActionOptionClass option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Windows_file_matches_this_pattern);
            if (option == null)
                throw new WorkflowException("Missing Windows_file_matches_this_pattern option");
            return GetFilePath(documentToUpdate, option.Value);
        }



        /// <summary>
        /// Queries the ids of documents matching all three criteria, sorts them in ascending order
        /// and reads the document with the largest id. The result is that document's ID value plus
        /// one. For example, ids [12, 40, 7] sort to [7, 12, 40], document 40 is read, and an ID of
        /// 5 yields 6. No match, or no numeric ID on that document, yields 1.
        /// </summary>
        private int GetNextCustomDocumentId(List<SearchCriteria> searchCriteriaList)
        {
            BLDocumentManager bl = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<int> docInfoIdList = bl.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, false, 1, 1, false, false, true);
            if (docInfoIdList.Count == 0)
                return 1;

            // The comparison sorts ascending, so Last() returns the largest document id.
            docInfoIdList.Sort((first, second) => (first.CompareTo(second)));
            Doc documentInfoHighestCustomDocId = bl.Read_Document_Info_ByID(docInfoIdList.Last(), null);

            //GET HIGHEST CUSTOM DOCUMENT ID - MAKE SURE INDEX EXISTS ON INFO
            PropValueAndType highestCustomDocumentIdValue = documentInfoHighestCustomDocId.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "ID");

            if (highestCustomDocumentIdValue == null || !highestCustomDocumentIdValue.Value_BigInt.HasValue)
                return 1;


            //ADD ONE TO HIGHEST CUSTOM DOCUMENT ID
            int newCustomDocumentId = (int)highestCustomDocumentIdValue.Value_BigInt.Value;
            newCustomDocumentId++;
            return newCustomDocumentId;
        }

        /// <summary>
        /// Builds the criteria in the order patient name, compartment, ID. It returns null when a
        /// value is missing on the document and throws WorkflowException when an index type cannot
        /// be found.
        /// </summary>
        private List<SearchCriteria> GetSearchCriteriaFromDocumentInfoAdded(Doc documentInfoAdded)
        {
            List<SearchCriteria> searchCriteriaList = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            BLDocumentManager bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
            //Get Patient name 
            PropValueAndType patientNameValue = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "PATIENT NAME");
            if (patientNameValue == null)
            {
                return null;
            }

            // The patient name type is read by the value's own type id, while the compartment and
            // ID types are looked up by system name from the cache.
            PropType patientPropertyType = bl.Read_Document_Property_Type_ByID((int)patientNameValue.Property_Type_ID);
            if (patientPropertyType == null)
            {
                throw new WorkflowException("index: " + "PATIENT NAME" + " does not exist");
            }
            //DESIGN SEARCH CRITERIA ON PATIENT NAME 
            SearchCriteria patientNameCriteria = new SearchCriteria(DesktopContextBase.CurrentSession, patientPropertyType,
                "EXACT", patientNameValue.Value_Display_Name);
            // Matches the patient name exactly on its display text.
            searchCriteriaList.Add(patientNameCriteria);

            //GET COMPARTMENT
            PropValueAndType documentIdValue = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "COMPARTMENTS");
            if (documentIdValue == null)
            {
                return null;
            }
            PropType compartmentsPropType = bl.Read_Document_Property_Type_BySystemName_FromCache("COMPARTMENTS", PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.UserDefined);


            if (compartmentsPropType == null)
            {
                throw new WorkflowException("index: " + "COMPARTMENTS" + " does not exist");
            }
            //DESIGN SEARCH CRITERIA ON Compartment name 

            patientNameCriteria = new SearchCriteria(DesktopContextBase.CurrentSession, compartmentsPropType,
                "EXACT", documentIdValue.Value_Display_Name);
            // The variable named for patient name is reused here, and this second criterion
            // matches the compartment display text exactly.
            searchCriteriaList.Add(patientNameCriteria);

            //GET CUSTOM DOCUMENT ID TYPE

            PropType customDocumentIdType = bl.Read_Document_Property_Type_BySystemName_FromCache("ID", PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.UserDefined);

            if (customDocumentIdType == null)
            {
                throw new WorkflowException("index: " + "ID" + " does not exist");
            }
            //DESIGN SEARCH CRITERIA ON Document ID Type - Data type Number

            patientNameCriteria = new SearchCriteria(DesktopContextBase.CurrentSession, customDocumentIdType, String.Empty);
            // This third criterion is on the ID type, set to ByValue, and makes the list the three
            // entries RunCodeBlock requires.
            patientNameCriteria.ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            searchCriteriaList.Add(patientNameCriteria);


            return searchCriteriaList;
        }

        /// <summary>
        /// Looks for an existing ID value record whose display text is the number, such as "6". If
        /// there is none, it builds one from the type's fields with both display text and BigInt
        /// set, and inserts it. Either way it then links the value to the document. It returns true
        /// on every path, so failures arrive as exceptions.
        /// </summary>
        private static bool SaveCustomDocumentIdOnDocument(int documentAddedId, PropType customDocumentIdIndexType, int customDocumentId)
        {
            BLDocumentManager bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
            //DESIGN PropValueAndAttribute

            PropValueAndType customDocumentIdPropertyValueAndTypeToAdd = bl.Read_Document_Property_Value_And_Type_ByDisplayName((int)customDocumentIdIndexType.Type_ID, customDocumentId.ToString());

            if (customDocumentIdPropertyValueAndTypeToAdd == null)
            {
                customDocumentIdPropertyValueAndTypeToAdd = new PropValueAndType(DesktopContextBase.CurrentSession);

                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_Category = customDocumentIdIndexType.Type_Category;
                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_Data_Type = customDocumentIdIndexType.Type_Data_Type;
                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_ID = customDocumentIdIndexType.Type_ID;
                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_System_Name = customDocumentIdIndexType.Type_System_Name;
                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_Display_Name = customDocumentIdIndexType.Type_Display_Name;

                customDocumentIdPropertyValueAndTypeToAdd.Value_Display_Name = customDocumentId.ToString();
                customDocumentIdPropertyValueAndTypeToAdd.Value_BigInt = customDocumentId;
                customDocumentIdPropertyValueAndTypeToAdd.Property_Type_Static = false;

                //SAVE INDEX/VALUE TO DATABASE
                PropValueInserter propValueInserter = new PropValueInserter(DesktopContextBase.CurrentSession, customDocumentIdPropertyValueAndTypeToAdd);
                // The value record is inserted before the link below, which passes this object's
                // Value_ID.
                propValueInserter.Execute();
            }
            //ADD INDEX/VALUE TO Documentinfo
            bl.Save_Document_Property_Record(documentAddedId, customDocumentIdPropertyValueAndTypeToAdd.Value_ID,
                customDocumentIdPropertyValueAndTypeToAdd.Value_Display_Name, customDocumentIdPropertyValueAndTypeToAdd == null ? null : customDocumentIdPropertyValueAndTypeToAdd.Property_Type_System_Name);
            return true;
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {

            // A direct cast that depends on CheckTriggerIsCorrectClass having passed; any other
            // trigger type throws InvalidCastException.
            AfterSavingADocumentIntoPelsaRioTrigger afterSavingADocumentIntoPelsaRioTrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;

            return afterSavingADocumentIntoPelsaRioTrigger.DocumentInfoAdded;

        }

        private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
        {



            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
                return false;

            return true;
        }

        /// <summary>
        /// Splits pattern into directory and file name and requires exactly one non-blank MRN
        /// index. It puts a wildcard form of the MRN, with spaces removed, in place of [MRN] and
        /// searches the directory's top level. For example, "C:\Letters\[MRN].DOC" with MRN "AB 12"
        /// searches C:\Letters\ for "*A*B*1*2*.DOC".
        /// </summary>
        internal string GetFilePath(Doc documentInfoToUpdate, string pathPattern)
        {
            // GetDirectoryName drops the trailing separator, so one is added back.
            string path = Path.GetDirectoryName(pathPattern) + "\\";

            string fileName = Path.GetFileName(pathPattern);

            if (string.IsNullOrWhiteSpace(pathPattern))
                throw new WorkflowException("pathPattern does not exist");

            //GET PROP VALUE: PATIENT MRN  - VALUE ON DOCUMENT TO UPDATE
            List<PropValueAndType> patientMRNValues = documentInfoToUpdate.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "MRN");
            // An MRN is required because the file search is built from it. More than one MRN would
            // make the match ambiguous.
            if (patientMRNValues.Count != 1 || string.IsNullOrWhiteSpace(patientMRNValues[0].Value_Display_Name))
                throw new WorkflowException("multiple or no Patient MRN indexes on document exist");


            //build string to wild

            string pattern = TeltetorHelper.GetStringWithWildCardBetweenEachCharacter(patientMRNValues[0].Value_Display_Name.Replace(" ", ""));


            //REPLACE [MRN] with value - [MRN].DOC
            fileName = fileName.ToUpper().Replace("[MRN]", pattern);

            // The wildcard pattern lets other characters sit between the MRN's characters in the
            // file name.
            string[] filePaths = Directory.GetFiles(path, fileName, SearchOption.TopDirectoryOnly);
            if (filePaths.Length == 0)
            {

                // With no match the user may retry. Yes calls this method again and rescans the
                // directory, while No returns null. The loop repeats as long as the user keeps
                // answering Yes.
                if (DialogResult.Yes == MessageManager.Show_Question_YesNo(@"No filename contains MRN: " +
                    patientMRNValues[0].Value_Display_Name + ". Please fix MRN for patient file or create one. " +
                    "Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }
            else if (filePaths.Length > 1)
            {

                // Several matches are handled the same way, so a file is only returned when
                // exactly one name matches.
                if (DialogResult.Yes == MessageManager.Show_Question_YesNo(@"Multiple files match MRN: " +
                patientMRNValues[0].Value_Display_Name + ". Please fix patient file names. " +
               "Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }

            // Exactly one file matched.
            return filePaths[0];
        }
    }

    /// <summary>
    /// Holds shared system names for the ID and TYPE index types and two compartment names, plus
    /// static helpers.
    /// </summary>
    internal class TeltetorHelper
    {
        internal const string CustomDocumentIdTypeSystemName = "ID";
        internal const string DocumentTypeTypeSystemName = "TYPE";
        internal const string DetailsCompartmentName = "1. DETAILS";
        internal const string PatientLettersIndexName = "6. PATIENT LETTERS";
        /// <summary>
        /// Puts a "*" before, between and after each character. "AB1" gives "*A*B*1*", and an empty
        /// string gives "*".
        /// </summary>
        internal static String GetStringWithWildCardBetweenEachCharacter(string value)
        {

            String pattern = "*";
            foreach (var c in value.ToCharArray())
            {
                pattern = pattern + c + "*";
            }
            return pattern;
        }

        /// <summary>
        /// Adds a value to the document's in-memory PropValueAndTypes list only and saves nothing.
        /// It does nothing when value is blank or when no type in typeList has the given system
        /// name.
        /// </summary>
        internal static void AddNewIndex(Doc documentInfo, string typeName, string value, List<PropType> typeList)
        {
            if (String.IsNullOrWhiteSpace(value))
                return;

            PropValueAndType customDocumentReferenceToAdd = new PropValueAndType(DesktopContextBase.CurrentSession);

            PropType customDocumentReferenceType = typeList.Find(val => val.Type_System_Name == typeName);
            if (customDocumentReferenceType == null)
                return;

            customDocumentReferenceToAdd.Property_Type_Category = customDocumentReferenceType.Type_Category;
            customDocumentReferenceToAdd.Property_Type_Data_Type = customDocumentReferenceType.Type_Data_Type;
            customDocumentReferenceToAdd.Property_Type_ID = customDocumentReferenceType.Type_ID;
            customDocumentReferenceToAdd.Property_Type_System_Name = customDocumentReferenceType.Type_System_Name;
            customDocumentReferenceToAdd.Property_Type_Display_Name = customDocumentReferenceType.Type_Display_Name;

            customDocumentReferenceToAdd.Value_Display_Name = value;
            // Only the display text is set here, not Value_BigInt, unlike the ID value built in
            // SaveCustomDocumentIdOnDocument.
            customDocumentReferenceToAdd.Property_Type_Static = false;
            documentInfo.PropValueAndTypes.Add(customDocumentReferenceToAdd);

        }
    }
}

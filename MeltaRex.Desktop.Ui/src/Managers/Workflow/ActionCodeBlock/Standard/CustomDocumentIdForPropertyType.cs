/*
 * Gives each document a sequential custom id, numbered separately for each value of a grouping
 * property and for each prefix. RunCodeBlock reads two required options, the id property type and
 * the grouping property type, and takes the documents from the trigger. For each document it
 * builds search criteria matching documents that share its grouping value and already have an id.
 * GetPrefixText builds the prefix from an optional property value and an optional separator, and
 * GetNextCustomDocumentId finds the next number for that prefix. AddCustomDocumentIdOnDocument
 * then reuses or inserts the matching property value and attaches it, and the document's
 * user-defined properties are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    class CustomDocumentIdForPropertyType : ActionClass
    {
        internal CustomDocumentIdForPropertyType()
        {
            WorkflowActionEnumData = MeltaRex.NetTiers.Entities.WorkflowActionEnumList.Custom_Document_Id_For_Property_Type;
            Name = "Custom Document Id For Property Type";
        }

        /// <summary>
        /// Returns null on every path. A missing or blank id option or grouping option throws a
        /// WorkflowException before any document is touched.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            //only run on certain triggers that are implemented
            if (!this.CheckTriggerIsCorrectClass(trigger)) return null;

            //get document/s from the current trigger
            List<Doc> documentInfoAdded = GetDocumentsInfoAddedFromTrigger(trigger);
            if (documentInfoAdded == null) return null;

            //check parameters exist
            ActionOptionClass action = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Property_Type_For_Custom_Id);
            if (action == null || string.IsNullOrWhiteSpace(action.Value)) throw new WorkflowException("Property_Type_For_Custom_Id does not exist for workflow action Custom_Document_Id_For_Property_Type");
            //get propertytype that I need to index
            PropType propTypeForCustomId = CommonFunction.GetPropTypeFromText(action.Value);

            //check grouping property exists
            ActionOptionClass grouping = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Property_Type_Which_Groups_Ids_By_Value);
            if (grouping == null || string.IsNullOrWhiteSpace(grouping.Value)) throw new WorkflowException("Property_Type_Which_Groups_Ids_By_Value does not exist for workflow action Custom_Document_Id_For_Property_Type");
            //get propertytype that I need to use for grouping
            PropType groupingPropType = CommonFunction.GetPropTypeFromText(grouping.Value);

            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            foreach (Doc docInfo in documentInfoAdded)
            {
                //check to see if searchcriteria exists
                List<SearchCriteria> searchCriteriaList = GetSearchCriteriaFromDocumentInfoAdded(docInfo, propTypeForCustomId, groupingPropType);
                // The first document without a user-defined grouping value ends the whole action,
                // so the documents after it are not numbered and the form refresh is skipped.
                if (searchCriteriaList == null) return null;

                // Any id of this type already on the document is removed from its in-memory list;
                // the document then receives the newly computed one below.
                RemoveExistingPropertiesForCustomId(docInfo, propTypeForCustomId);

                string prefixText = GetPrefixText(docInfo);
                //get next highest value for search criteria
                int nextCustomDocumentId = GetNextCustomDocumentId(searchCriteriaList, propTypeForCustomId, prefixText);

                // AddCustomDocumentIdOnDocument always returns true, so the user-defined
                // properties are saved for every document that reaches this point.
                if (AddCustomDocumentIdOnDocument(docInfo, docInfo.Document_ID, propTypeForCustomId, prefixText, nextCustomDocumentId))
                    manager.SavePropValuesToDoc(docInfo, PropType.EnumPropertyCategory.UserDefined, null);
            }

            // Only the index-saved trigger refreshes the property tool window; the other two
            // branches do nothing.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
            {
            }
            else if (trigger is AfterIndexesSavedTriggerClass)
            {
                //refresh doc props so they appear in forms - this happens when opening and saving a new document
                FormManager.Refresh_Form_ToolWindow_DocumentProperty();
            }
            else if (trigger is TriggerCodeBlock.ButtonClickTriggers.AfterIndexChangedTriggerClass)
            {
            }

            return null;
        }

        private void RemoveExistingPropertiesForCustomId(Doc document, PropType propertyTypeForCustomId)
        {
            //remove properties on if it exists for the same propertytype
            document.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == propertyTypeForCustomId.Type_ID);
        }

        /// <summary>
        /// Returns the prefix property's display value followed by the Prefix_Separator value, each
        /// added only when its option exists. A prefix value of "HR" and a separator of "-" give
        /// "HR-". With neither option the result is empty and ids are plain numbers.
        /// </summary>
        private string GetPrefixText(Doc documentInfoAdded)
        {
            StringBuilder prefixTextBuilder = new StringBuilder(string.Empty);

            //check whether or not there is a prefix
            ActionOptionClass prefix = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Prefix_From_Property_Type);
            if (prefix != null)
            {
                //it has a prefix which could be user generic (eg month, year day) hence you need to read the full document
                PropType prefixType = CommonFunction.GetPropTypeFromText(prefix.Value);
                // For a file-metadata prefix the value is taken from a fresh read of the document
                // by id. Only this local reference changes, so the caller's document is not
                // replaced.
                if (prefixType.Type_Category == PropType.EnumPropertyCategory.FileMetaData)
                {
                    BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    documentInfoAdded = manager.Read_Document_Info_ByID(documentInfoAdded.Document_ID);
                }

                // Matched on category and system name. If the document has no such value, the
                // separator alone, if set, forms the prefix.
                PropValueAndType prefixValue = documentInfoAdded.PropValueAndTypes.Find(val => val.Property_Type_Category == prefixType.Type_Category && val.Property_Type_System_Name == prefixType.Type_System_Name);
                //prefix exists
                if (prefixValue != null) prefixTextBuilder.Append(prefixValue.Value_Display_Name);
            }

            //check whether or not there is a prefix character
            ActionOptionClass prefixCharacter = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Prefix_Separator);
            if (prefixCharacter != null) prefixTextBuilder.Append(prefixCharacter.Value);

            return prefixTextBuilder.ToString();
        }

        /// <summary>
        /// The highest number is looked up among the ids on documents with the same grouping
        /// value, per prefix, so each group and prefix has its own sequence. If the highest for
        /// "HR-" in the group is 41, this returns 42.
        /// </summary>
        private int GetNextCustomDocumentId(List<SearchCriteria> searchCriteriaList, PropType autoIdType, string prefix)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            int id = 0, number;

            // A value counts only if it starts with the prefix and the rest parses as an integer.
            // With "HR-", the values "HR-7" and "HR-41" count, while "FIN-50" and "HR-x" are
            // skipped. With an empty prefix the whole value must parse. If nothing counts, id
            // stays 0 and the result is 1.
            foreach (PropValue value in manager.Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(searchCriteriaList, false, autoIdType.Type_ID, false, false, false, false))
                if (value.Value_Display_Name.StartsWith(prefix) && int.TryParse(value.Value_Display_Name.Substring(prefix.Length), out number) && number > id) id = number;
            id++;
            return id;
        }

        /// <summary>
        /// Builds two criteria: the grouping property matching this document's grouping display
        /// value exactly, and the id property being defined. Returns null when the grouping value
        /// is not among the document's user-defined properties, which RunCodeBlock treats as a
        /// stop.
        /// </summary>
        private List<SearchCriteria> GetSearchCriteriaFromDocumentInfoAdded(Doc documentInfoAdded, PropType customIdType, PropType groupingType)
        {
            //Create searchcriteria from document added
            List<SearchCriteria> searchCriteriaList = new List<SearchCriteria>();

            PropValueAndType groupingValue = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_Category == groupingType.Type_Category && val.Property_Type_System_Name == groupingType.Type_System_Name);
            if (groupingValue == null) return null;

            //add group criteria
            SearchCriteria sc = new SearchCriteria(DesktopContextBase.CurrentSession, groupingType, "EXACT", groupingValue.Value_Display_Name);
            searchCriteriaList.Add(sc);

            //add custom id exists
            sc = new SearchCriteria(DesktopContextBase.CurrentSession, customIdType, ValueSearchByTypeEnum.Defined);
            searchCriteriaList.Add(sc);

            return searchCriteriaList;
        }

        /// <summary>
        /// Forms the id text, reuses a stored property value with that exact display name or
        /// inserts a new one, then attaches it to the document. The document changes only in
        /// memory; the caller does the saving.
        /// </summary>
        private static bool AddCustomDocumentIdOnDocument(Doc document, int documentAddedId, PropType customDocumentIdIndexType, string prefixText, int customDocumentId)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string customDocId = string.Empty;
            // A prefix made only of whitespace counts as none, so a separator of " " alone with
            // number 42 gives "42", not " 42".
            if (!string.IsNullOrWhiteSpace(prefixText)) customDocId = prefixText + customDocumentId.ToString();
            else customDocId = customDocumentId.ToString();

            // Looking up by type and display name lets documents with the same id text share one
            // stored value instead of inserting another.
            PropValueAndType propValue = manager.Read_Document_Property_Value_And_Type_ByDisplayName(customDocumentIdIndexType.Type_ID, customDocId.ToString());

            if (propValue == null)
            {
                propValue = new PropValueAndType(DesktopContextBase.CurrentSession);
                propValue.Property_Type_Category = customDocumentIdIndexType.Type_Category;
                propValue.Property_Type_Data_Type = customDocumentIdIndexType.Type_Data_Type;
                propValue.Property_Type_ID = customDocumentIdIndexType.Type_ID;
                propValue.Property_Type_System_Name = customDocumentIdIndexType.Type_System_Name;
                propValue.Property_Type_Display_Name = customDocumentIdIndexType.Type_Display_Name;
                // The number goes into a typed field only for BIGINT or INT id types. Any other
                // data type keeps just the display text.
                if (customDocumentIdIndexType.Type_Data_Type == PropType.PropertyDataTypeEnum.BIGINT) propValue.Value_BigInt = customDocumentId;
                if (customDocumentIdIndexType.Type_Data_Type == PropType.PropertyDataTypeEnum.INT) propValue.Value_Int = customDocumentId;
                propValue.Value_Display_Name = customDocId;
                propValue.Property_Type_Static = false;

                MeltaRex.Domain.PropValues.UseCase.PropValueInserter process = new MeltaRex.Domain.PropValues.UseCase.PropValueInserter(DesktopContextBase.CurrentSession, propValue);
                process.Execute();
            }
            // Properties of the id type still on the document are removed first, so the new value
            // is not added alongside an older one.
            document.RemoveProperties(document.PropValueAndTypes.FindAll(val => val.Property_Type_ID == customDocumentIdIndexType.Type_ID), false);
            document.AddProperty(propValue, false);

            return true;
        }

        /// <summary>
        /// Gets documents info added from current trigger
        /// </summary>
        /// <param name="trigger"></param>
        /// <returns></returns>
        private List<Doc> GetDocumentsInfoAddedFromTrigger(TriggerClass trigger)
        {
            // For any trigger other than the two handled here, this empty list is returned and the
            // caller's loop does nothing.
            List<Doc> documentInfoAdded = new List<Doc>();

            //Trigger From the PelsaRioForm
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
            {
                AfterSavingADocumentIntoPelsaRioTrigger t = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
                documentInfoAdded.Add(t.DocumentInfoAdded);
            }
            else if (trigger is AfterIndexesSavedTriggerClass)
            {
                AfterIndexesSavedTriggerClass t = (AfterIndexesSavedTriggerClass)trigger;
                documentInfoAdded.AddRange(t.GetFilteredDocuments());
            }

            return documentInfoAdded;
        }

        private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
        {

            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger || trigger is AfterIndexesSavedTriggerClass)
                return true;

            return true;
        }
    }
}

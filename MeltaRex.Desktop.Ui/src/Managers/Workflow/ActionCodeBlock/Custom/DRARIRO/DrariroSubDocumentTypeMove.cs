/*
 * For every document the search-anywhere query returns, moves a qualifying document's Document
 * Type values into Document Sub Type and sets its Document Type to ASIC. RunCodeBlock runs only
 * for CustomCode1TriggerClass and looks up both property type ids once. For each document it skips
 * ones already typed ASIC or failing DoesDocMeetCriteria; otherwise it moves, adds and saves, in
 * that order. A loading dialog shows progress and can cancel between documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ikvm.extensions;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.DRARIRO
{
    class DrariroSubDocumentTypeMove : ActionClass
    {
        /// <summary>
        /// Each entry is one combination of Document Type values separated by '|'; a document
        /// qualifies only when its Document Type values are exactly the parts of one entry, trimmed
        /// and compared without regard to case.
        /// </summary>
        private List<string> _documentTypes = new List<string>{"Agreement","Agreement | Certificate Of Title | Correspondence | Deed","ASIC Returns","ASIC Returns | Correspondence","ATO Correspondence","Bank","Certificate","Certificate | Share","Company Extract","Company Report","Consent","Consent | ASIC Returns","Consent | Minutes","Consent | Register","Consent | Share","Constitution","Correspondence","Death Benefit Nomination","Death Benefit Nomination | File Note","Death Benefit Nomination | Membership","Declaration","Declaration | Consent","Declaration | Notice","Deed","Disclosure Statement","Document Type","Employee Benefits","Employer","Employer | Membership | Superannuation","File Note","Form","Guarantee","Investment Strategy","Loan Agreement","Loan Agreement | Loan","Membership","Memorandum & Articles of Association","Minutes","Minutes | ASIC Returns","Minutes | Deed","Notice","Notice | Declaration","Notice | Minutes","Notice | Schedule | Declaration","Notification to Contributing Employer","Product Disclosure Statement","Register","Register | Correspondence","Register | Share","Schedule","Schedule | Declaration","Share","Share | Certificate","Share | Correspondence","Share | Minutes","Sophisticated Investors Certificate","Statement","Superannuation","Unit","Unit | Notice"};

        internal DrariroSubDocumentTypeMove()
        {
           
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Any trigger other than CustomCode1TriggerClass ends the action with null before any
            // document is read.
            if (!CheckTriggersAreCompatible(trigger))
                return null;

            var dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var documentInfoListService = new DocumentInfoService();
            var baseDocumentInfoList = documentInfoListService.GetAll();

            var boards = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Fetches the ids of the documents to walk, with an empty search text; their count
            // sets the progress bar's number of items.
            var docIds = boards.Select_Document_Info_Ids_BySearchAnywhere(string.Empty, null, true, 1, 1,
                PropType.PropertyDataTypeEnum.TEXT, false, ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled.Sql2005, false, false,
                DesktopContextBase.CurrentSession.DateTime_Format);

            var loader = new UiProgressBar();
            loader.ShowLoadingDialog(0, "Changing properties...");
            loader.SetNoOfItems(docIds.Count);
           
            var typeId= 0;
            var subTypeID = 0;

            // Both property types are looked up by system name and their Type_ID read directly, so
            // both must exist or a null reference is hit before the loop starts.
            var pType = dManager.Read_Document_Property_Type_BySystemName_FromCache("Document Sub Type",
            PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.ALL);
            subTypeID = pType.Type_ID;

            var pType1 = dManager.Read_Document_Property_Type_BySystemName_FromCache("Document Type",
            PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.ALL);
            typeId = pType1.Type_ID;

            try
            {
                foreach (var id in docIds)
                {
                   
                    // Progress and the console log both show the current document id.
                    if (loader != null) loader.Step(id.toString());
                    DesktopContextBase.CurrentSession.UiController.Log(id.toString(), ConsoleTypeEnum.Information);
                    var docInfo = boards.Read_Document_Info_ByID(id, null);
                    // A document that already has Document Type ASIC is skipped, so a rerun does
                    // not move ASIC into Sub Type.
                    if (docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "Document Type" && val.Value_Display_Name.ToUpper() == "ASIC")))
                    {
                        continue;
                    }
                    if (!DoesDocMeetCriteria(docInfo))
                    {
                        continue;
                    }
                    // Order matters: moving first removes every Document Type value, so ASIC added
                    // afterwards is the only one left; adding ASIC first would move it into Sub
                    // Type as well. The save writes all property categories.
                    MoveDocumentTypeToSubDocumentType(docInfo, subTypeID);
                    AddAsicToDocumentType(docInfo, typeId);
                    SaveIndexes(dManager, docInfo);

                    // Cancellation is checked only after a document is saved, so a cancelled run
                    // never leaves a document half done.
                    if (loader != null && loader.Cancelled)
                    {
                        break;
                    }
                }
            }
            finally
            {
                // Closes the dialog even when reading, changing or saving a document throws.
                if (loader != null)
                {
                    loader.Close();
                }
            }

            return null;
        }

        private static void SaveIndexes(BLDocumentManager dManager, Doc documentInfo)
        {
            dManager.SavePropValuesToDoc(documentInfo, PropType.EnumPropertyCategory.ALL);
        }

        private static void AddAsicToDocumentType(Doc documentInfo, int documentTypeId)
        {
            // ASIC is added as a Document Type value, with false for both flags.
            documentInfo.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, "ASIC", documentTypeId,
                default(bool), default(bool));
        }

        /// <summary>
        /// Example: a document with Document Type Consent and Minutes ends with Sub Type Consent
        /// and Minutes and no Document Type value. FindAll returns a new list, so the properties
        /// added in the loop don't change what is iterated.
        /// </summary>
        private static void MoveDocumentTypeToSubDocumentType(Doc documentInfo, int documentSubTypeId)
        {
            var docTypes = documentInfo.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "Document Type");
            foreach (var docType in docTypes)
                documentInfo.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, docType.Value_Display_Name, documentSubTypeId,
                    default(bool), default(bool));

            // Removal works on the full PropValueAndTypes list, so Document Type entries go
            // whatever their category, while the copy above read only user-defined ones.
            documentInfo.PropValueAndTypes.RemoveAll(val => val.Property_Type_System_Name == "Document Type");

        }

        /// <summary>
        /// Requires Financial Year PERMANENT, then tries each entry of _documentTypes in order. It
        /// returns true at the first entry whose parts all appear as Document Type values and whose
        /// part count equals the document's number of Document Type values. Example: "Consent |
        /// Minutes" splits into "Consent " and " Minutes"; a document with Document Type CONSENT
        /// and Minutes finds both, and count 2 equals its 2 values, so it passes. With an extra
        /// Deed value it has 3 values, so this entry is passed over.
        /// </summary>
        private bool DoesDocMeetCriteria(Doc docInfo)
        {
            if (!docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "Financial Year" && val.Value_Display_Name.ToUpper() == "PERMANENT")))
            {
                return false;
            }
            foreach (var type in _documentTypes)
            {
                var count = 0;
                var docTypes = docInfo.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "Document Type");

                var arrayOfTypes = type.Split('|');
                var docTypeIsNotFound = false;
                foreach (var index in arrayOfTypes)
                {
                    if (!docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "Document Type" && val.Value_Display_Name.ToUpper() == index.trim().ToUpper())))
                    {
                        docTypeIsNotFound = true;
                        break;
                    }
                    
                    count++;
                }
                if (docTypeIsNotFound)
                {
                    continue;
                }


                if (count != arrayOfTypes.Length)
                {
                    continue;
                }
                
                // Keeps a document with extra Document Type values, or one value twice, from
                // matching a shorter entry.
                if (count != docTypes.Count)
                {
                    continue;
                }
                return true;
            }
            return false;

        }

        #region Properties Not Used Yet

        private List<PropValueAndType> GetGroupValuesOnDocument(Doc docInfo)
        {
            // The type name is upper-cased, so any case of "Group" matches.
            return docInfo.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name.ToUpper() == "GROUP");
        }


        /// <summary>
        /// Adds in memory the parent values of the document's first sub-property of the type named
        /// by the text; it returns unchanged when no such type or sub-property exists.
        /// </summary>
        private void ApplyAddAllPropertiesWhichContainPropertyDetail(string value, Doc docInfo)
        {
            var propertyDetailType = CommonFunction.GetPropTypeFromText(value.Trim());
            if (propertyDetailType == null)
                return;
            var boards = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var docsThatContainProperties = boards.SelectSubPropertiesForDocumentId(docInfo.Document_ID);
            var subProperty = docsThatContainProperties.Find(val => val.Property_Type_ID == propertyDetailType.Type_ID);
            if (subProperty == null)
                return;
            var parentValues = boards.GetParentPropertyValuesFromSubPropertyValueId(subProperty.Value_ID);
            foreach (var value1 in parentValues)
            {
                var type = boards.Read_Document_Property_Type_ByID((int)value1.Property_Type_ID);

                docInfo.PropValueAndTypes.Add(new PropValueAndType(DesktopContextBase.CurrentSession, value1, type));
            }
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            // A direct cast; any other trigger type throws InvalidCastException.
            var buttonclicktrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
            return buttonclicktrigger.DocumentInfoAdded;
        }

        

        #endregion

        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is CustomCode1TriggerClass))
            {
                return false;
            }
            return true;
        }

        
    }
}

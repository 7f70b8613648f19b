/*
 * Runs after a document is saved. When three of the document's user-defined property values match
 * fixed texts, it adds the parent values of its Client Name Group sub-property and saves all its
 * properties. RunCodeBlock checks the trigger type, then tests DoesDocMeetCriteria.
 * ApplyAddAllPropertiesWhichContainPropertyDetail then adds the values in memory, and one save
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    class DrariroAddGroupCodeToDocumentIfMeetsCriteria : ActionClass
    {
        public DrariroAddGroupCodeToDocumentIfMeetsCriteria()
        {

        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Any trigger other than AfterSavingADocumentIntoPelsaRioTrigger ends the action
            // quietly with null, which keeps the cast below from throwing.
            if (!CheckTriggersAreCompatible(trigger))
                return null;

            var docInfo = ((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded;
            if (!DoesDocMeetCriteria(docInfo))
            {
                return null;
            }
            // Values are only added to the in-memory document here; the save below persists them,
            // and it runs even when nothing was added.
            ApplyAddAllPropertiesWhichContainPropertyDetail("[User Defined].[Client Name].[Group]", docInfo);

            var boards = new BLDocumentManager(DesktopContextBase.CurrentSession);
            boards.SavePropValuesToDoc(docInfo, PropType.EnumPropertyCategory.ALL);
            return null;
        }

        /// <summary>
        /// All three tests must pass: Financial Year is PERMANENT, Document Type is ASIC RETURNS,
        /// and ASIC Details is FORM 484 or ANNUAL RETURNS. Values are upper-cased, so their case
        /// does not matter, but property type names must match exactly. Example: Financial Year
        /// "Permanent", Document Type "ASIC Returns" and ASIC Details "Form 484" pass; the same
        /// document with ASIC Details "Form 370" fails the third test.
        /// </summary>
        private bool DoesDocMeetCriteria(Doc docInfo)
        {
            if (!docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "Financial Year" && val.Value_Display_Name.ToUpper() == "PERMANENT")))
            {
                return false;
            }

            if (!docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "Document Type" && val.Value_Display_Name.ToUpper() == "ASIC RETURNS")))
            {
                return false;
            }

            if (!docInfo.PropValueAndTypeUserDefined.Exists(val => (val.Property_Type_System_Name == "ASIC Details" && (val.Value_Display_Name.ToUpper() == "FORM 484" || val.Value_Display_Name.ToUpper() == "ANNUAL RETURNS"))))
            {
                return false;
            }
            return true;
        }

        private List<PropValueAndType> GetGroupValuesOnDocument(Doc docInfo)
        {
            // The type name is upper-cased before comparison, so "Group" and "group" both count.
            return docInfo.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name.ToUpper() == "GROUP");
        }


        /// <summary>
        /// Turns the text into a property type, finds the document's first sub-property of that
        /// type, and adds each parent value of that sub-property to docInfo.PropValueAndTypes, with
        /// its type read by id. Nothing changes when the text names no type or the document has no
        /// such sub-property.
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

        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
            {
                return false;
            }
            return true;
        }
    }
}

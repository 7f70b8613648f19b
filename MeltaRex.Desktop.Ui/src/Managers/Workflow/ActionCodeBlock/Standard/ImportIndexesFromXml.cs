/*
 * Workflow action that, after a document is loaded or saved, reads index values for it from an XML
 * file next to its original file. RunCodeBlock accepts three trigger kinds, takes the document
 * from the trigger and decides whether the XML is to be deleted. It builds the XML path, blocks
 * until that file appears or a configurable delay runs out, and hands path, document and mapping
 * list to CommonFunction.LoadIndexesFromXmlFile. For the two saving triggers it then persists the
 * user-defined property values to the document.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    using System;
    using System.Collections.Generic;
    using ZendaRex.Helper.Files;
    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
    using MeltaRex.Domain.ComFileIn;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.Workflow.Engine;
    using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
    using MeltaRex.NetTiers.Entities;

    using IO = System.IO;

    internal class ImportIndexesFromXml : ActionClass
    {
        internal ImportIndexesFromXml()
        {
            // Identifies this action to the workflow engine by its enum value and display name.
            this.WorkflowActionEnumData = WorkflowActionEnumList.Import_indexes_from_xml;
            this.Name = "Import indexes from Xml";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Any other trigger kind makes the action a no-op; this guard also means one of the
            // three branches below always assigns documentInfo.
            if (!CheckTriggerIsCorrectClass(trigger))
            {
                return null;
            }

            // Get document info
            var documentInfo = (Doc) null;
            var deleteXml = false;
            if (trigger is AfterLoadingADocumentToAddFileScreenTriggerClass)
            {
                documentInfo = ((AfterLoadingADocumentToAddFileScreenTriggerClass)trigger).DocumentInfoAdded;
            }
            else if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
            {
                documentInfo = ((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded;
                // A saved document's XML is deleted only when its ComDocumentInfo marks it as a
                // TakeUp sending; auto takeup always deletes it and the add-file screen never
                // does.
                deleteXml = this.IsDocumentFromTakeup((AfterSavingADocumentIntoPelsaRioTrigger)trigger);
            }
            else if (trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)
            {
                documentInfo = ((AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)trigger).DocumentInfoAdded;
                deleteXml = true;
            }

            // Get mapping value
            var mappingOption =
                (MappingListClass)this.ActionOptionList.Find(val => val is MappingListClass);
            // The mapping pairs come from the first MappingListClass option found in
            // ActionOptionList.
            var mappingList = mappingOption.GetMappingList();

            // Same folder and base name with the extension swapped, e.g. C:\scan\a.pdf gives
            // C:\scan\a.xml.
            var xmlPath = IO.Path.GetDirectoryName(documentInfo.Original_File_Name)
                          + "\\" + IO.Path.GetFileNameWithoutExtension(documentInfo.Original_File_Name) + ".xml";

            // Collect the parameters for loading the Xml
            var newFileParams = new LoadXmlFromFileClass
                                    {
                                        _trigger = trigger, 
                                        _deleteXml = deleteXml,
                                        _docInfo = documentInfo,
                                        _mappingList = mappingList,
                                        _xmlPath = xmlPath
                                    };

            var timeout = this.ActionOptionList.Find(
                val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Xml_read_delay);
            // Seconds to wait for the XML: 3 unless an Xml_read_delay option is present, whose
            // value Convert.ToInt32 converts.
            var timeoutSeconds = 3;
            if (timeout != null)
            {
                timeoutSeconds = Convert.ToInt32(timeout.Value);
            }

            // Wait() blocks the calling thread on the async wait, so the XML is read only after
            // the wait has finished.
            FilesUtility.WaitTillFileIsCreated_Async(xmlPath, timeoutSeconds).Wait();
            CommonFunction.LoadIndexesFromXmlFile(newFileParams._xmlPath, newFileParams._docInfo, newFileParams._mappingList, newFileParams._deleteXml);

            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger
                || trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)
            {
                // Only the saving triggers persist here, writing the document's user-defined
                // property category through a manager bound to the current desktop session.
                var bLdocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                bLdocumentManager.SavePropValuesToDoc(newFileParams._docInfo, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
            }

            return null;
        }

        /// <summary>
        /// True only when the document has ComDocumentInfo and its sending type is TakeUp; a null
        /// ComDocumentInfo yields false.
        /// </summary>
        private bool IsDocumentFromTakeup(AfterSavingADocumentIntoPelsaRioTrigger trigger)
        {
            if (trigger.DocumentInfoAdded.ComDocumentInfo != null)
            {
                if (trigger.DocumentInfoAdded.ComDocumentInfo.SendingTypeEnum
                    == ComDocumentIn.Sending_Type_Enum.TakeUp)
                {
                    return true;
                }
            }

            return false;
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            var afterSavingTrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
            return afterSavingTrigger.DocumentInfoAdded;
        }

        private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
        {
            return trigger is AfterLoadingADocumentToAddFileScreenTriggerClass
                   || trigger is AfterSavingADocumentIntoPelsaRioTrigger
                   || trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass;
        }
    }

    /// <summary>
    /// Groups the values RunCodeBlock collects before loading the XML.
    /// </summary>
    internal class LoadXmlFromFileClass
    {
        internal bool _deleteXml;
        internal Doc _docInfo;
        internal List<KeyValuePair<string, string>> _mappingList;
        internal TriggerClass _trigger;
        internal string _xmlPath;
    }
}

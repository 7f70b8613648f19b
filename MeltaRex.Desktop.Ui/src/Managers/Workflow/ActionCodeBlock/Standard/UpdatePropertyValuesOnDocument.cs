/*
 * Builds property value changes from the action's rule options and applies them to the documents
 * carried by the trigger. RunCodeBlock collects documents from one of eight trigger kinds. It asks
 * each supported rule option for the PropValueAndType changes it produces for those documents, and
 * logs their display names. For the email, save, auto-takeup and indexes-saved triggers,
 * PopulateRelationalProperties adds relationally matched values to the documents and
 * SaveChangesToDatabase stores their properties. For the index-changed trigger, the changes go
 * into the matching lines of the index tool instead. The loading-to-add-file-screen trigger passes
 * the check, but its changes are only computed and logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using System.Reflection;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Relational;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using MeltaRex.Desktop.Ui.Controls.IndexTools;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    /// <summary>
    /// PelsaRio class UpdatePropertyValuesOnDocument
    /// This action applies property rules to the triggered documents and saves the resulting property values.
    /// </summary>
    public class UpdatePropertyValuesOnDocument : ActionClass
    {
        /// <summary>
        /// A log4net logger named after this class.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //-------------------------------------------------------
        //Constructors
        //-------------------------------------------------------
        internal UpdatePropertyValuesOnDocument()
        {
            //controller must be a built-in type which is defined here
            WorkflowActionEnumData = NetTiers.Entities.WorkflowActionEnumList.Update_property_values_on_document;
            Name = "Update property values on document";
        }

        //-------------------------------------------------------
        //Methods
        //-------------------------------------------------------
        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController.Log(string.Format("Action UpdatePropertyValuesOnDocument - processing"), Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);

            Log.Info("");

            // Any trigger outside the compatible list makes the action return null without reading
            // options.
            if (!CheckTriggersAreCompatible(trigger))
                return null;

            Log.Info("");

            //Get triggered document
            List<Doc> documents = new List<Doc>();

            // Each branch adds documents for one trigger kind. The index triggers can add many,
            // while the email triggers add exactly one item.
            if (trigger is AfterLoadingADocumentToAddFileScreenTriggerClass)
                documents.Add(((AfterLoadingADocumentToAddFileScreenTriggerClass)trigger).DocumentInfoAdded);
            else if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            else if (trigger is AfterIndexesSavedTriggerClass)
                documents.AddRange(((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments());
            else if (trigger is AfterIndexChangedTriggerClass)
                documents.AddRange(((AfterIndexChangedTriggerClass)trigger).DocumentsChanged);
            else if (trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved)
                documents.Add(((MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved)trigger).Document);
            else if (trigger is ProcessAllEmailsInOutlookFolderOnScheduler)
                documents.Add(((ProcessAllEmailsInOutlookFolderOnScheduler)trigger).Item);
            else if (trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer)
                documents.Add(((ProcessAllEmailsInOutlookFolderOnAutomaticTimer)trigger).Item);
            else if (trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)
                documents.Add(((AfterAutoTakeupDocumentIntoPelsaRioTriggerClass) trigger).DocumentInfoAdded);

            //get action option rules

            //Create new property value(s) ready to add to a document/s
            List<PropValueAndType> changes = new List<PropValueAndType>();
            // Changes from all options are joined in option order. Options of any other type are
            // skipped. Only the copy rule is also given the trigger.
            foreach (var ao in this.ActionOptionList)
            {
                if (ao is CopyPropertyToPropertyClass)
                {
                    var option = (CopyPropertyToPropertyClass)ao;
                    changes.AddRange(option.ApplyRulesToDocuments(documents, trigger)
                    );
                }
                else if (ao is IfPropertyEqualsValueThenPropertyEqualsValue)
                {
                    var option = (IfPropertyEqualsValueThenPropertyEqualsValue)ao;
                    changes.AddRange(option.ApplyRulesToDocuments(documents)
                    );
                }
                else if (ao is SetPropertyRule)
                {
                    var option = (SetPropertyRule)ao;
                    changes.AddRange(option.ApplyRulesToDocuments(documents)
                    );
                }
                else if (ao is AddAllPropertiesWhichContainPropertyDetail)
                {
                    var option = (AddAllPropertiesWhichContainPropertyDetail)ao;
                    changes.AddRange(option.ApplyRulesToDocuments(documents)
                    );
                }
            }

            // Each name already ends in a space and Join adds another, so the names "A" and "B"
            // are logged as "A  B ".
            trigger._session.UiController.Log(string.Format("Action UpdatePropertyValuesOnDocument Changes to Add: {0}"
                                                            , String.Join(" ", changes.Select(val => val.Value_Display_Name + " ")))
                , Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);

            // For the three email triggers, only the first document's ID is checked. This relies
            // on those branches having added exactly one item. A negative Document_ID skips the
            // save, so relational values stay on the Doc in memory only.
            if (trigger is OnEmailRecieved)
            {
                //relational properties
                PopulateRelationalProperties(changes, documents);
                var s = documents[0].PropValueAndTypeUserDefined;
                if (documents[0].Document_ID < 0)
                {
                }
                else
                {
                    SaveChangesToDatabase(documents);
                }
            }
            else if (trigger is ProcessAllEmailsInOutlookFolderOnScheduler)
            {
                //relational properties
                PopulateRelationalProperties(changes, documents);
                
                if (documents[0].Document_ID < 0)
                {
                }
                else
                {
                    SaveChangesToDatabase(documents);
                }
            }
            else if (trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer)
            {
                //relational properties
                PopulateRelationalProperties(changes, documents);

                if (documents[0].Document_ID < 0)
                {
                }
                else
                {
                    SaveChangesToDatabase(documents);
                }
            }
            else if ((trigger is AfterSavingADocumentIntoPelsaRioTrigger) ||
                (trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)
                )
            {
                // For the save and auto-takeup triggers, documents are always saved, with no ID
                // check.
                PopulateRelationalProperties(changes, documents);
                SaveChangesToDatabase(documents);
            }
            else if (trigger is AfterIndexesSavedTriggerClass)
            {
                PopulateRelationalProperties(changes, documents);

                // After the save, the document property tool window is refreshed so the index card
                // shows the stored values.
                SaveChangesToDatabase(documents);

                //update index card
                FormManager.Refresh_Form_ToolWindow_DocumentProperty();
            }
            else if (trigger is AfterIndexChangedTriggerClass)
            {
                // For the index-changed trigger, nothing is saved and no relational values are
                // added. Each change is passed to the index tool line with the same
                // Property_Type_ID, and a change with no such line is dropped.
                UcIndexTool indexTool = ((AfterIndexChangedTriggerClass)trigger).IndexTool;
                foreach (PropValueAndType change in changes)
                {
                    UcIndexToolLine line = indexTool.GetPresenter().GetIndexToolLineByTypeId(change.Property_Type_ID);
                    if (line != null)
                        line.ProcessAddClick(change, false);
                }
            }
            //all action classes function have to return something
            return null;
        }

        /// <summary>
        /// Each document is read and changed in turn, so every document gets its own relational
        /// values.
        /// </summary>
        private static void PopulateRelationalProperties(List<PropValueAndType> changes, List<Doc> documents)
        {
            // Only each change's Property_Type_ID is used here, not its value. For every document
            // and change pair, the resolver gets all of the document's user-defined values as
            // view-mode input. For example, 2 documents and 3 changes make 6 resolver runs.
            foreach (Doc doc in documents)
            foreach (PropValueAndType propVal in changes)
            {
                // Rebuilt for every pair from the document's current user-defined values.
                List<RelationalInputLine> eventSourceValues = new List<RelationalInputLine>();

                foreach (PropValueAndType a in doc.PropValueAndTypeUserDefined)
                {
                    RelationalInputLine r = new RelationalInputLine(DesktopContextBase.CurrentSession
                        , PropValueState.RowMode.View
                        , a);
                    eventSourceValues.Add(r);
                }

                RelationalInputArgs args = new RelationalInputArgs(DesktopContextBase.CurrentSession
                        , propVal.Property_Type_ID
                        , eventSourceValues
                        , RelationalEventSourceEnum.WORKFLOW);

                RelationalBestMatchedResolver resolver = new RelationalBestMatchedResolver(args);

                // When nothing matches, nothing is added. Otherwise the first matched values are
                // converted and appended to the document's PropValueAndTypes; existing entries are
                // kept.
                if (resolver.Result.FirstMatchedValues == null || resolver.Result.FirstMatchedValues.Count == 0)
                {
                }
                else
                    doc.PropValueAndTypes.AddRange(
                                IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession
                                                                                                , resolver.Result.FirstMatchedValues
                                                                                                )
                                );
            }
        }

        /// <summary>
        /// A new manager is made for each document. Document-info properties are saved before
        /// user-defined ones.
        /// </summary>
        private static void SaveChangesToDatabase(List<Doc> documents)
        {
            foreach (Doc d in documents)
            {
                var blDoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
                blDoc.SavePropValuesToDoc(d, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo);
                blDoc.SavePropValuesToDoc(d, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
            }
        }

        /// <summary>
        /// This list must match the branches at the top of RunCodeBlock. A trigger that passes here
        /// with no branch there would give an empty document list.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is AfterLoadingADocumentToAddFileScreenTriggerClass
                ||
                trigger is AfterSavingADocumentIntoPelsaRioTrigger
                ||
                trigger is AfterIndexesSavedTriggerClass
                ||
                trigger is AfterIndexChangedTriggerClass
                ||
                trigger is OnEmailRecieved
                ||
                trigger is ProcessAllEmailsInOutlookFolderOnScheduler
                ||
                trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer
                ||
                trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass
                )
                )
                return false;
            return true;
        }
    }
}

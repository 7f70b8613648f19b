/*
 * Fills document index properties from a named external data source during a workflow run.
 * RunCodeBlock checks the trigger type, reads the action options, loads the data source record and
 * checks that it has the settings its type needs. It then picks the branch for the trigger, passes
 * the document's property values (or the single changed index) to GetExternalData, and writes each
 * returned column back. The saved, auto-takeup and batch branches persist through
 * BLDocumentManager, the add-file and mail branches change only the Doc in memory, and the
 * index-changed branch fills the on-screen index tool. NoDataExc and MissingParamsExc end the run
 * quietly with null, while any other exception is logged first.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using ZendaRex.Helper.List;

    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Desktop.Ui.Controls.IndexTools;
    using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
    using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
    using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
    using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
    using MeltaRex.Domain.ConsoleDisplay;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.Managers.DataSource;
    using MeltaRex.Domain.Managers.DataSource.Exceptions;
    using MeltaRex.Domain.Office;
    using MeltaRex.Domain.PropValues.Entities;
    using MeltaRex.Domain.Workflow.Engine;
    using MeltaRex.Domain.Workflow.TriggerCodeBlock;
    using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
    using MeltaRex.NetTiers.Entities;
    using MeltaRex.NetTiers.Services;

    using log4net;

    /// <summary>
    /// Access an external datasource to get the property data.
    /// </summary>
    internal class PopulateIndexesFromExternalDatasource : ActionClass
    {
        /// <summary>
        /// Its logger is named after this class; progress messages below go to the session console
        /// instead.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private SessionBase _session;

        /// <summary>
        /// Sets only the action's enum identity and display name; the data source name and both
        /// flags are read from ActionOptionList on every RunCodeBlock call, not kept on the
        /// instance.
        /// </summary>
        internal PopulateIndexesFromExternalDatasource()
        {
            this.WorkflowActionEnumData = WorkflowActionEnumList.Populate_indexes_from_external_datasource;
            this.Name = "Populate Indexes From External Datasource";
        }

        /// <summary>
        /// Looks up the configured external data source, fetches rows keyed on the document's
        /// current property values, and writes each column as a property named after that column.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Console messages go to the trigger's own session, while property writes and saves
            // below go through DesktopContextBase.CurrentSession.
            trigger._session.UiController.Log(
                $"Action PopulateIndexesFromExternalDatasource - processing",
                ConsoleTypeEnum.Debug);

            // Any trigger outside the compatible list returns null without contacting the data
            // source.
            if (!CheckTriggersAreCompatible(trigger))
            {
                return null;
            }

            // Find yields the first option with this enum value; the null check below covers an
            // action with no such option.
            var actionOptionPresenter =
                this.ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.External_Datasource_Name);

            // Check that we have the External Datasource Option
            if (actionOptionPresenter == null)
            {
                // Without a named data source option the action does nothing.
                return null;
            }

            var externalDataSourceService = new ExternalDataSourceService();
            // The option's Value is used as the name of the stored data source record; a name that
            // matches no record gives null, handled next.
            var externalDataSource = externalDataSourceService.GetByNameWithTransaction(actionOptionPresenter.Value);

            // Check that the external datasource exists
            if (externalDataSource == null)
            {
                return null;
            }

            // An SQL source needs both a connection string and a command text; every other type
            // needs a URL. A source missing these is skipped silently.
            switch (externalDataSource.TypeId)
            {
                // SQL Source
                case (int)ExternalDataSourceTypeEnumList.ODBC_Datasource:
                    // IsNullOrWhiteSpace treats null, empty and all-space strings alike, so a
                    // connection string of only spaces also ends the action.
                    if (string.IsNullOrWhiteSpace(externalDataSource.UdlConnectionString))
                    {
                        return null;
                    }

                    // Both checks must pass before the break; failing either returns null before
                    // any option flags are read or any lookup is made.
                    if (string.IsNullOrWhiteSpace(externalDataSource.SqlCommandText))
                    {
                        return null;
                    }

                    break;
                // Any TypeId other than the ODBC value, including one with no enum member, lands
                // here and is judged only by its Url.
                default:
                    if (string.IsNullOrWhiteSpace(externalDataSource.Url))
                    {
                        return null;
                    }

                    break;
            }

            // External Datasource Replace Existing
            var replaceExistingData = false;
            // The same variable is reused for each option lookup, so from here on it no longer
            // refers to the data source name option.
            actionOptionPresenter = this.ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Replace_existing_properties);
            if (actionOptionPresenter != null)
            {
                // A missing or unparsable value leaves the flag false, so existing values are kept
                // by default.
                bool.TryParse(actionOptionPresenter.Value, out replaceExistingData);
            }

            // The parsed value of Only_fill_empty_properties is what every
            // AddPropertyToDocumentInfo call below receives as its last argument.
            var externalDataSourceMultiValues = false;
            actionOptionPresenter = this.ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Only_fill_empty_properties);
            if (actionOptionPresenter != null)
            {
                // Same rule as above: absent or unparsable means single-value properties.
                bool.TryParse(actionOptionPresenter.Value, out externalDataSourceMultiValues);
            }

            // Every branch runs inside this try, so an exception from the lookup, the property
            // writes or a save is handled by the catches at the end.
            try
            {
                // Most branches replace this empty list with the document's own PropValueAndTypes;
                // only the index-changed branch adds to it, giving a key list with exactly one
                // entry.
                List<PropValueAndType> valueList = new List<PropValueAndType>();
                // Each branch below fetches data for its own Doc; a null result returns true for
                // single-document triggers, while the batch triggers skip just that document.
                if (trigger is AfterLoadingADocumentToAddFileScreenTriggerClass)
                {
                    // The lookup is keyed on the document's property values as they stand before
                    // this action adds anything.
                    valueList = ((AfterLoadingADocumentToAddFileScreenTriggerClass)trigger).DocumentInfoAdded
                                                  .PropValueAndTypes;

                    // GetExternalData writes a found or not-found message to the trigger's session
                    // console before returning.
                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        // The single-document branches return true when the lookup gives null;
                        // every other path through this method ends with null.
                        return true;
                    }

                    var doc = ((AfterLoadingADocumentToAddFileScreenTriggerClass)trigger).DocumentInfoAdded;
                    // Worked example: two rows and three columns give six
                    // AddPropertyToDocumentInfo calls, three per row, in column order.
                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            // IndexOf finds the first column with that name, so if two columns
                            // share a name both write the first one's value.
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            // Every row is applied in turn, so with several rows later ones either
                            // add values or replace earlier ones, depending on the two flags.
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }
                }
                else if (trigger is OnEmailRecieved)
                {
                    // Casts the trigger's document to Doc; this assumes the mail trigger always
                    // holds a Doc.
                    valueList = ((Doc)((OnEmailRecieved)trigger).Document).PropValueAndTypes;

                    // Same lookup-then-write steps as the add-file branch, with the Doc taken from
                    // the mail trigger's Document and left unsaved.
                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    var doc = (Doc)((OnEmailRecieved)trigger).Document;

                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }
                }
                else if (trigger is ProcessAllEmailsInOutlookFolderOnScheduler)
                {
                    // Both Outlook folder triggers hand over their current Item cast to Doc; an
                    // Item of another type makes the cast throw, and the general catch below logs
                    // it.
                    valueList = ((Doc)((ProcessAllEmailsInOutlookFolderOnScheduler)trigger).Item).PropValueAndTypes;

                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    var doc = (Doc)((ProcessAllEmailsInOutlookFolderOnScheduler)trigger).Item;

                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }
                }
                else if (trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer)
                {
                    // Handled exactly like the scheduler branch; the two differ only in the
                    // trigger class tested.
                    valueList = ((Doc)((ProcessAllEmailsInOutlookFolderOnAutomaticTimer)trigger).Item).PropValueAndTypes;

                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    var doc = (Doc)((ProcessAllEmailsInOutlookFolderOnAutomaticTimer)trigger).Item;

                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }
                }
                else if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                {
                    // The saved-document branch repeats the add-file steps and then saves the Doc.
                    valueList = ((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded.PropValueAndTypes;

                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    var doc = ((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded;
                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }

                    // Only these document-saved paths persist straight away; the add-file and mail
                    // paths leave the changes on the in-memory Doc.
                    var bLdocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                    // Saved with the UserDefined property category, the same category every save
                    // in this method uses.
                    bLdocumentManager.SavePropValuesToDoc(doc, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
                }
                else if (trigger is AfterIndexChangedTriggerClass)
                {
                    // For an index change only the changed value is sent as the lookup key, not
                    // the whole document's properties.
                    valueList.Add(((AfterIndexChangedTriggerClass)trigger).IndexChanged);

                    // With one key value the data source is queried once, and its rows fill index
                    // lines on screen instead of a Doc.
                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    // The index tool comes from the trigger; its presenter maps each column name
                    // to a line.
                    UcIndexTool indexTool = ((AfterIndexChangedTriggerClass)trigger).IndexTool;
                    // Declared as List, so the duplicate check below calls List's own Contains on
                    // the ZendaRexList instance.
                    List<UcIndexToolLine> indexLines = new ZendaRexList<UcIndexToolLine>();

                    // Unlike the Doc branches, which pass row[columnIndex].ToString(), this branch
                    // hands the raw cell object to the index tool line.
                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);

                            // Columns are matched to index tool lines by property type system
                            // name; a column with no matching line is logged and skipped.
                            var line = indexTool.GetPresenter().GetIndexToolLineByTypeSystemName(column);
                            if (line == null)
                            {
                                // Logged through the current desktop session at Debug level, not
                                // through the trigger session used for the lookup messages.
                                DesktopContextBase.CurrentSession.UiController.Log(
                                    $"Property Type:{column} does not exist",
                                    ConsoleTypeEnum.Debug);
                                continue;
                            }

                            // Values go into the on-screen index tool, not the Doc, so nothing is
                            // saved here.
                            line.Add_Item(row[columnIndex], false);

                            // Keeps each touched line once, so the refresh below runs once per
                            // line however many rows filled it.
                            if (!indexLines.Contains(line))
                            {
                                indexLines.Add(line);
                            }
                        }
                    }

                    // Runs only after all rows are applied; each collected line is set to filled
                    // mode and then has its combo cell reloaded, in that order.
                    foreach (var indexToolLine in indexLines)
                    {

                        indexToolLine.SetRowToFilledMode();
                        indexToolLine.Load_ComboCell(null, false);
                    }
                }
                else if (trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)
                {
                    // Auto takeup documents go through the same steps as saved ones: lookup, write
                    // each column, then save.
                    valueList = ((AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)trigger).DocumentInfoAdded.PropValueAndTypes;

                    var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                    if (dataFromExternalDataSource == null)
                    {
                        return true;
                    }

                    var doc = ((AfterAutoTakeupDocumentIntoPelsaRioTriggerClass)trigger).DocumentInfoAdded;
                    foreach (object[] row in dataFromExternalDataSource.Rows)
                    {
                        foreach (string column in dataFromExternalDataSource.ColumnNames)
                        {
                            var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                            doc.AddPropertyToDocumentInfo(
                                DesktopContextBase.CurrentSession, 
                                row[columnIndex].ToString(), 
                                column, 
                                replaceExistingData, 
                                externalDataSourceMultiValues);
                        }
                    }

                    // Without this save the looked-up values would stay only on the in-memory Doc.
                    var bLdocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                    bLdocumentManager.SavePropValuesToDoc(doc, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
                }
                else if (trigger is AfterIndexesSavedTriggerClass)
                {
                    // Each document is updated and saved on its own, so a cancel or an error keeps
                    // earlier documents' changes.
                    List<Doc> docs = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();
                    // The dialog's step total is the number of filtered documents, e.g. five
                    // documents give five steps, one per loop pass.
                    var bar = new UiProgressBar();
                    bar.ShowLoadingDialog(docs.Count, "Updating properties from external datasource");
                    try
                    {
                        // An empty filtered list shows the dialog and closes it again without any
                        // lookup or save.
                        foreach (Doc doc in docs)
                        {
                            // Step runs before the lookup, so a document with no data still
                            // advances the bar.
                            bar.Step(doc.Document_ID.ToString());
                            valueList = doc.PropValueAndTypes;

                            // Each document gets its own lookup, keyed on its own property values.
                            var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                            if (dataFromExternalDataSource == null)
                            {
                                // No data for one document skips its writes and its save but keeps
                                // the batch going; unlike the single-document branches, nothing is
                                // returned here.
                                continue;
                            }

                            foreach (object[] row in dataFromExternalDataSource.Rows)
                            {
                                foreach (string column in dataFromExternalDataSource.ColumnNames)
                                {
                                    var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                                    doc.AddPropertyToDocumentInfo(
                                        DesktopContextBase.CurrentSession, 
                                        row[columnIndex].ToString(), 
                                        column, 
                                        replaceExistingData, 
                                        externalDataSourceMultiValues);
                                }
                            }

                            // A new manager is built for each document here, whereas the custom
                            // code branch builds one before its loop and reuses it.
                            var bLdocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                            bLdocumentManager.SavePropValuesToDoc(doc, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);

                            // Cancel is checked only after the current document is saved, so one
                            // more document always finishes.
                            if (bar.Cancelled)
                            {
                                // Break only leaves the loop; the finally block still closes the
                                // dialog.
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // Closes the progress dialog even when a lookup or save throws.
                        bar.Close();
                    }
                }
                else if (trigger is CustomCode1TriggerClass)
                {
                    // DocumentIds is an IEnumerable, so Count() below and the foreach each
                    // enumerate it separately.
                    IEnumerable<int> docIds = ((CustomCode1TriggerClass)trigger).DocumentIds;
                    var bar = new UiProgressBar();
                    bar.ShowLoadingDialog(docIds.Count(), "Updating properties from external datasource");
                    try
                    {
                        var bLdocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        foreach (var docId in docIds)
                        {
                            // Documents are re-read by id, so the data source sees their stored
                            // property values.
                            var doc = bLdocumentManager.Read_Document_Info_ByID(docId);
                            // The bar is labelled with the id of the Doc just read.
                            bar.Step(doc.Document_ID.ToString());
                            valueList = doc.PropValueAndTypes;

                            var dataFromExternalDataSource = GetExternalData(externalDataSource, valueList, trigger._session);
                            if (dataFromExternalDataSource == null)
                            {
                                // Moves to the next id without saving this document.
                                continue;
                            }

                            foreach (object[] row in dataFromExternalDataSource.Rows)
                            {
                                foreach (string column in dataFromExternalDataSource.ColumnNames)
                                {
                                    var columnIndex = dataFromExternalDataSource.ColumnNames.IndexOf(column);
                                    doc.AddPropertyToDocumentInfo(
                                        DesktopContextBase.CurrentSession, 
                                        row[columnIndex].ToString(), 
                                        column, 
                                        replaceExistingData, 
                                        externalDataSourceMultiValues);
                                }
                            }


                            // Same save-then-check order as the filtered-documents branch, so the
                            // current document is written before a cancel takes effect.
                            bLdocumentManager.SavePropValuesToDoc(doc, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);

                            if (bar.Cancelled)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // Closes the dialog however the loop ends: finished, cancelled or
                        // interrupted by an exception.
                        bar.Close();
                    }
                }
            }
            catch (NoDataExc)
            {
                // These two specific catches must stay above the general Exception catch, because
                // C# rejects a catch made unreachable by an earlier catch of its base type; both
                // return null without logging, and batch documents saved before the throw stay
                // saved.
                return null;
            }
            catch (MissingParamsExc)
            {
                // MissingParamsExc is treated the same as NoDataExc: no log entry and a null
                // result.
                return null;
            }
            catch (Exception ex)
            {
                // Other exceptions go to the class logger with the exception object and to the
                // trigger's session console as a one-line message, then execution falls through to
                // return null.
                Log.Error("Action PopulateIndexesFromExternalDatasource failed", ex);
                trigger._session.UiController.Log(
                    $"Action PopulateIndexesFromExternalDatasource failed: {ex.Message}",
                    ConsoleTypeEnum.Error);
            }

            // Reached after a finished branch or a logged exception; the result is null in both
            // cases.
            return null;
        }

        /// <summary>
        /// Wraps the manager call and logs to the session console whether data came back; null
        /// means none was found.
        /// </summary>
        private static ExternalDatasourceData GetExternalData(
            ExternalDataSource externalDataSource, 
            List<PropValueAndType> valueList, 
            SessionBase session)
        {
            // A new manager is created on each call.
            var manager = new ExternalDatasourceManager();

            // There is no try here, so exceptions from the manager pass straight up to the catches
            // in RunCodeBlock.
            var dataFromExternalDataSource = manager.GetExternalData(externalDataSource, valueList);

            if (dataFromExternalDataSource == null)
            {
                // Not-found is logged at Error level and found at Debug, so a missing result
                // stands out on the console.
                session.UiController.Log(
                    $"Action PopulateIndexesFromExternalDatasource external data not found",
                    ConsoleTypeEnum.Error);
            }
            else
            {
                session.UiController.Log(
                    $"Action PopulateIndexesFromExternalDatasource external data found",
                    ConsoleTypeEnum.Debug);
            }

            // Returned unchanged, so callers see null exactly when the manager returned null.
            return dataFromExternalDataSource;
        }

        /// <summary>
        /// A direct cast, so any trigger that is not an AfterSavingADocumentIntoPelsaRioTrigger
        /// makes this throw InvalidCastException.
        /// </summary>
        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            var afterSavingTrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
            return afterSavingTrigger.DocumentInfoAdded;
        }

        /// <summary>
        /// These are the only triggers this action handles; adding a trigger type needs both an
        /// entry here and a branch in RunCodeBlock.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            // Nine trigger types pass, one for each branch in RunCodeBlock; since these are is
            // checks, a subclass of a listed type also passes and takes the first branch whose
            // type it matches.
            return trigger is AfterIndexChangedTriggerClass
                   || trigger is AfterLoadingADocumentToAddFileScreenTriggerClass
                   || trigger is AfterSavingADocumentIntoPelsaRioTrigger
                   || trigger is AfterAutoTakeupDocumentIntoPelsaRioTriggerClass
                   || trigger is AfterIndexesSavedTriggerClass
                   || trigger is CustomCode1TriggerClass
                   || trigger is ProcessAllEmailsInOutlookFolderOnScheduler
                   || trigger is OnEmailRecieved
                   || trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer;
        }
    }
}

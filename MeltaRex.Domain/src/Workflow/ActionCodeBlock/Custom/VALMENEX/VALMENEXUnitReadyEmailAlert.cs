/*
 * After a document's indexes are saved, this workflow action checks which user-defined values
 * changed on each filtered document. It then either emails the resources of follow-on tasks, or
 * pushes start and estimated dates forward along the task chain. Task links come from
 * CALEFormUnitTasksConsts. The current task is matched by its Task and Activity values, its
 * NotifyIds give the follow-on tasks, and each follow-on task's RequiredDocsFromIds name the tasks
 * whose uploads must exist. Follow-on eForms are found by searching on Unit ID, Task, Activity, an
 * optional Tutorial ID and Module "eForm"; required uploads are found the same way, with Module
 * set to the None module name.
 */
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Emailing;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX.Actions.Helpers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;
using MeltaRex.Domain.CompositeObjects;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX
{
    /// <summary>
    /// Action run by the workflow engine; RunCodeBlock is the entry point, and the other members,
    /// apart from the constructor, are private helpers called from it.
    /// </summary>
    public class VALMENEXUnitReadyEmailAlert : ActionClass
    {
        public VALMENEXUnitReadyEmailAlert()
        {
            // Name is also the label written to the workflow console at the start of every run.
            Name = "VALMENEXUnitReadyEmailAlert";
        }

        static int CooordinatorEFormMasterDocId = 1;

        /// <summary>
        /// For any trigger other than AfterIndexesSavedTriggerClass this returns false and touches
        /// no document; for that trigger it processes each filtered document and returns null.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(this.Name, ConsoleTypeEnum.Workflow);

            if (trigger is TriggerCodeBlock.AfterIndexesSavedTriggerClass)
            {
                var t = (TriggerCodeBlock.AfterIndexesSavedTriggerClass)trigger;

                // Only the documents the trigger hands back are processed; an empty list ends the
                // run without sending any email.
                List<Doc> docs = t.GetFilteredDocuments();
                foreach (Doc d in docs)
                    ProcessDoc(trigger._session, d);

                return null;
            }
            else
                return false;
        }

        /// <summary>
        /// Two independent checks run in order: first the notification check on newly added values,
        /// then the date cascade on changed values. One save can therefore both send emails and
        /// recalculate dates. The added and removed trackers are read here and passed to the
        /// notification step.
        /// </summary>
        private void ProcessDoc(SessionBase session, Doc doc)
        {
            List<PropValueAndType> propsAdded = doc.PropValuesAddedTracker;
            List<PropValueAndType> propsRemoved = doc.PropValuesRemovedTracker;

            // Notification fires when a document that is not an eForm gains an
            // Uploaded_on_eForm_Doc_ID value, or when any document gains a Completed On value.
            // Example: an eForm that is just marked complete matches the second test even though
            // it fails the IsNotEForm test.
            if 
                (
                    //upload E-form date
                    (IsNotEForm(doc) && doc.HasAnyValueForPropTypeSyNameBeenAdded("Uploaded_on_eForm_Doc_ID")) ||
                    doc.HasAnyValueForPropTypeSyNameBeenAdded("Completed On")
                    
                )
            {
                TrySendNotificationForNextTask(session, propsAdded, propsRemoved, doc);
            }

            else if (doc.HasAnyValueForPropTypeSyNameBeenAdded("Completed On"))
            {
                TrySendNotificationForNextTask(session, propsAdded, propsRemoved, doc);
            }

            // A change to Completed On, Estimated Days or Start Date starts the cascade from this
            // document with no parent, so StartDateSetter receives null for this first step.
            if (doc.HasAnyValueInPropTypeChanged("Completed On") || doc.HasAnyValueInPropTypeChanged("Estimated Days") ||
                //start date can move automatically when something is re-uploaded / re-scanned
                doc.HasAnyValueInPropTypeChanged("Start Date"))
            {
                UpdateTask_Recursive(session, null, doc);
            }
        }

        /// <summary>
        /// Recalculates this document's dates, then finds its follow-on eForms without the
        /// required-docs check and repeats for each one, passing this document as parent. Example:
        /// if task A's NotifyIds list B and B's list C, a change on A updates A, then B with parent
        /// A, then C with parent B. The depth of recursion follows the NotifyIds chain.
        /// </summary>
        private void UpdateTask_Recursive(SessionBase session, Doc parentDoc, Doc doc)
        {
            // Dates are set before the follow-on search, so each child receives a parent object
            // that already holds the recalculated values.
            UpdateValues(session, parentDoc, doc);

            //get task down the line
            //get tasks to update
            List<TaskToNotify> tasksToNotify = GetTasksToNotify(session, doc, false);
            foreach(TaskToNotify t in tasksToNotify)
            {
                UpdateTask_Recursive(session, t.ParentDoc, t.eFormDoc);
            }
        }

        /// <summary>
        /// Sets the start date from the parent first (null at the top of a cascade), then sets the
        /// estimated date on the same document.
        /// </summary>
        private void UpdateValues(SessionBase session, Doc parentDoc, Doc doc)
        {
            StartDateSetter.Execute(session, parentDoc, doc);
            EstimatedDateSetter.Execute(session, doc);
        }

        private void UpdateValues(Doc eFormDoc, DateTime startDate)
        {

            if (startDate > DateTime.MinValue)
            {
                eFormDoc.SetDocInfoProperty("Start Date", PropType.EnumPropertyCategory.UserDefined, startDate.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601));
            }
        }

        private void SetEstimatedDate(SessionBase session, List<PropValueAndType> propsAdded, List<PropValueAndType> propsRemoved, Doc doc)
        {
            EstimatedDateSetter.Execute(session, doc);

            var saver = new DocPropsValuesSaver(session, doc, PropType.EnumPropertyCategory.UserDefined);
            saver.Execute();
        }

        /// <summary>
        /// True when the document-info values hold no Module entry whose display value is "eForm";
        /// a document with no Module value at all also counts as not an eForm.
        /// </summary>
        private bool IsNotEForm(Doc doc)
        {
            return doc.PropValueAndTypeDocInfo.Exists(val => val.Property_Type_System_Name == "Module" && val.Value_Display_Name == "eForm") == false;
        }
        private bool IsCompletedOnChanged(SessionBase session, List<PropValueAndType> propsAdded, List<PropValueAndType> propsRemoved, Doc doc)
        {
            if (propsAdded.Exists(val => val.Property_Type_System_Name == "Completed On") ||
                propsRemoved.Exists(val => val.Property_Type_System_Name == "Completed On"))
                return true;

            return false;
        }
        private bool IsFirstEFormTask(SessionBase session, List<PropValueAndType> propsAdded, List<PropValueAndType> propsRemoved, Doc doc)
        {
            return doc.PropValueAndTypeUserDefined.Exists(val => val.Property_Type_System_Name == "Activity" && val.Value_Display_Name == "Writing Videos");
        }

        /// <summary>
        /// For each follow-on eForm whose required uploads are present, builds one email whose
        /// workflow text links to those uploads, then sends the whole batch in a single EmailSender
        /// run. Tasks that are skipped, either for missing uploads or for having no resource
        /// e-mail, are only logged. The sender is created and executed even when no email was
        /// collected.
        /// </summary>
        private void TrySendNotificationForNextTask(SessionBase session, 
            List<PropValueAndType> propsAdded, List<PropValueAndType> propsRemoved, Doc doc)
        {
            List<EmailItem> emails = new List<EmailItem>();
            //get task
            //get tasks to update
            List<TaskToNotify> tasksToNotify = GetTasksToNotify(session, doc, true);
            foreach (TaskToNotify task in tasksToNotify)
            {
                //custom fields
                string warningText = GetCustomWorkflowText(session, task.RequiredDocs);

                EmailItem email = GetEmailToSend(session, task.eFormDoc, task.Task, warningText);
                if (email != null)
                    emails.Add(email);
            }

            // The template name can be null when the action has no E_Mail_Message option; it is
            // passed on as it is.
            EmailSender es = new EmailSender(session, emails, GetEmailTemplateName(session));
            es.Execute();
        }

        /// <summary>
        /// Reads the template name from this action's configured options: the first option of type
        /// E_Mail_Message supplies its Value. When there is no such option, it logs the fact and
        /// returns null.
        /// </summary>
        private string GetEmailTemplateName(SessionBase session)
        {
            var action = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData ==
                NetTiers.Entities.WorkflowActionOptionEnumList.E_Mail_Message);
            if (action == null)
            {
                session.UiController?.Log("E_Mail_Message does not exist", ConsoleTypeEnum.Workflow);
                return null;
            }

            return action.Value;
        }

        private void SendInitalNotification(SessionBase session, 
            List<PropValueAndType> propsAdded, List<PropValueAndType> propsRemoved, Doc doc)
        {
            var taskToNotify = new TaskToNotify() { eFormDoc = doc, Task = CALEFormUnitTasksConsts.VIDEO_SCRIPT_PP_TASKS.Find(val => val.Activity == "Writing Videos") };
            EmailItem email = GetEmailToSend(session, doc, taskToNotify.Task, null);
            var emails = new List<EmailItem>();
            if (email != null)
                emails.Add(email);

            EmailSender es = new EmailSender(session, emails, GetEmailTemplateName(session));
            es.Execute();
        }

        private string GetCustomWorkflowText(SessionBase session, List<Doc> requiredDocs)
        {
            return GetDocLinksText(session, requiredDocs);
        }

        /// <summary>
        /// Builds the workflow text by joining one HTML link per document, each followed by two
        /// Environment.NewLine sequences. Example: two documents give link1, blank line, link2,
        /// blank line. An empty list yields an empty string.
        /// </summary>
        private string GetDocLinksText(SessionBase session, List<Doc> docs)
        {
            string customTextDocumentsFollowUploading = string.Empty;
                 foreach (Doc d1 in docs)
                 {
                     customTextDocumentsFollowUploading += ConstructLinkFromDoc(session, d1) + Environment.NewLine + Environment.NewLine;
                 }

                 return customTextDocumentsFollowUploading;
        }

        /// <summary>
        /// Return a doc link 
        /// </summary>
        /// <param name="session"></param>
        /// <param name="d1"></param>
        /// <returns></returns>
        private string ConstructLinkFromDoc(SessionBase session, Doc d1)
        {
            // Reference is optional; without it the label ends in "Ref: " with nothing after it.
            // Example label: "Doc Id: 42 - Filename: a.pdf - Ref: R7".
            var propReference = d1.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "Reference");
            string r = string.Empty;
            if (propReference != null)
                r = propReference.Value_Display_Name;

            // The label is handed to IoCloudDocLinkMaker, which is executed before its HTML link
            // is read back.
            IoCloudDocLinkMaker ic = new IoCloudDocLinkMaker(session, d1, "Doc Id: " + d1.Document_ID + " - Filename: " + d1.File_Name + " - Ref: " + r, 
                string.Empty, true, false, string.Empty);
            ic.Execute();

            return ic.GetHtmlLink();
        }

        private List<Doc> GetDocsWithSamePropValuesAsEform(SessionBase session, Doc d1)
        {
            BLDocumentManager bLMan = new BLDocumentManager(session);

            List<Domain.SearchCriteria.SearchCriteria> searchCriterias = new List<Domain.SearchCriteria.SearchCriteria>();
            var propValueUnitId = d1.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "Unit ID");
            Domain.SearchCriteria.SearchCriteria scUnitId = new Domain.SearchCriteria.SearchCriteria(session, propValueUnitId, "=");
            searchCriterias.Add(scUnitId);

            var propValueTask = d1.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "Task");
            Domain.SearchCriteria.SearchCriteria scTask = new Domain.SearchCriteria.SearchCriteria(session, propValueTask, "=");
            searchCriterias.Add(scTask);

            var propValueActivity = d1.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "Activity");
            Domain.SearchCriteria.SearchCriteria scActivity = new Domain.SearchCriteria.SearchCriteria(session, propValueActivity, "=");
            searchCriterias.Add(scActivity);

            var propValueTutorialId = d1.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "Tutorial ID");
            if (propValueTutorialId != null)
            {
                Domain.SearchCriteria.SearchCriteria scTutorialId = new Domain.SearchCriteria.SearchCriteria(session, propValueTutorialId, "=");
                searchCriterias.Add(scTutorialId);
            }



            PropType propTypeModule = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.DocumentInfo, "Module");
            var scModule = new Domain.SearchCriteria.SearchCriteria(session, propTypeModule, ValueSearchByTypeEnum.ByValue);
            scModule.Value = "eForm";
            scModule.JoinOperation = Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.NOT;
            searchCriterias.Add(scModule);

            Domain.PagedDocGroup.PagedDocGroup pdg = bLMan.SelectPagedDocumentGroupBySearchCriterias(searchCriterias, false, 1, 0, false, true, session.SqlFullTextInstalled, 0, int.MaxValue, true);

            return pdg.Documents;
        }

        private static void AddStartDateFromCompletedDate(SessionBase session, Doc parentDoc, Doc doc)
        {
            var propType = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, "Start Date");

            var propCompletedDate = parentDoc.GetPropValueBySystemNameAndCategory("Completed On", Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
            if (propCompletedDate == null)
                return;

            doc.AddPropValue(session, propCompletedDate.Value_Display_Name, (int)propType.Type_ID, true, false);

            DocPropsValuesSaver docPropsValuesSaver = new DocPropsValuesSaver(session, doc, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
            docPropsValuesSaver.Execute();
        }

        /// <summary>
        /// Reloads the document info by ID instead of using the passed instance, so the email
        /// carries the stored values. A Resource E-Mail sub-property must exist; without one, the
        /// task and activity are logged and null is returned, which makes the caller leave this
        /// eForm out of the batch.
        /// </summary>
        private static EmailItem GetEmailToSend(SessionBase sesion, Doc d1, VALMENEXUnitTask taskToNotify, string customWorkflowText)
        {
            var blMan = new BLDocumentManager(sesion);
            Doc doc = blMan.Read_Document_Info_ByID(d1.Document_ID);

            var propValueResourceEmail = doc.GetPropValueBySystemNameAndCategory("Resource E-Mail", PropType.EnumPropertyCategory.SubProperty);
            if (propValueResourceEmail == null)
            {
                sesion.UiController?.Log("No resource set in task or email address in sub properties (resource) for " + taskToNotify.Task + " " + taskToNotify.Activity + ". E-mail notification could not be sent", ConsoleTypeEnum.Workflow);
                return null;
            }

            // The email holds only the reloaded document and the workflow text, which is null when
            // the caller passes none.
            return new EmailItem
            {
                Document = doc,
                CustomWorkflowText = customWorkflowText
            };
        }

        /// <summary>
        /// Finds uploads for one required task. It matches the task's Task and Activity, the given
        /// Unit ID, the Tutorial ID when it is not blank, and a Module equal to the name of
        /// ModuleTypeEnum.None. Only documents of that module are returned, and the eForms
        /// themselves are excluded.
        /// </summary>
        private static List<Doc> GetDocsUploadedOnTask(SessionBase session, VALMENEXUnitTask task, string unitId, string tutorialId)
        {
            var searchUnitId = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Unit ID");
            var searchTask = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Task");
            var searchActivity = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Activity");
            var searchTutorialId = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Tutorial ID");

            var docMan = new BLDocumentManager(session);
            var searches = new List<Domain.SearchCriteria.SearchCriteria>();
            Domain.SearchCriteria.SearchCriteria scUnitId = new Domain.SearchCriteria.SearchCriteria(session, searchUnitId, ValueSearchByTypeEnum.ByValue)
            {
                Value = unitId
            };
            searches.Add(scUnitId);
            Domain.SearchCriteria.SearchCriteria scTask = new Domain.SearchCriteria.SearchCriteria(session, searchTask, ValueSearchByTypeEnum.ByValue)
            {
                Value = task.Task
            };
            searches.Add(scTask);
            Domain.SearchCriteria.SearchCriteria scActivity = new Domain.SearchCriteria.SearchCriteria(session, searchActivity, ValueSearchByTypeEnum.ByValue)
            {
                Value = task.Activity
            };
            searches.Add(scActivity);

            // A blank or whitespace tutorial ID drops this criterion, so uploads from every
            // tutorial of the unit match.
            if (string.IsNullOrWhiteSpace(tutorialId) == false)
            {
                var prop = session.SqlDataCache.GetPropTypeById(searchTutorialId.Type_ID);
                Domain.SearchCriteria.SearchCriteria scTutorialId = new Domain.SearchCriteria.SearchCriteria(session, prop, ValueSearchByTypeEnum.ByValue)
                {
                    Value = tutorialId
                };
                searches.Add(scTutorialId);
            }

            PropType searchModule = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.DocumentInfo, "Module");
            Domain.SearchCriteria.SearchCriteria scModule = new Domain.SearchCriteria.SearchCriteria(session, searchModule, ValueSearchByTypeEnum.ByValue)
            {
                Value = ModuleTypeEnum.None.ToString()
            };
            searches.Add(scModule);

            Domain.PagedDocGroup.PagedDocGroup pdg = docMan.SelectPagedDocumentGroupBySearchCriterias(searches, false, 1, 0, false, true, session.SqlFullTextInstalled, 0, int.MaxValue, true);

            return pdg.Documents;
        }


        /// <summary>
        /// Returns an empty list when Unit ID, Task or Activity is missing, or when the
        /// Task/Activity pair matches no configured task. Otherwise, for each task whose Id appears
        /// in the current task's NotifyIds, it searches the matching eForms and pairs each one with
        /// the uploads from that task's required tasks. With isCheckDocsRequired true, an eForm
        /// whose uploads don't cover every required activity is dropped.
        /// </summary>
        private static List<TaskToNotify> GetTasksToNotify(SessionBase session, Doc d1, bool isCheckDocsRequired)
        {
            List<TaskToNotify> tasksToNotify = new List<TaskToNotify>();

            var taskUnitId = d1.GetPropValueBySystemNameAndCategory("Unit ID", PropType.EnumPropertyCategory.UserDefined);
            var taskTask = d1.GetPropValueBySystemNameAndCategory("Task", PropType.EnumPropertyCategory.UserDefined);
            var taskActivity = d1.GetPropValueBySystemNameAndCategory("Activity", PropType.EnumPropertyCategory.UserDefined);
            if (taskUnitId == null || taskTask == null || taskActivity == null)
                return tasksToNotify;

            // Tutorial ID is optional; an empty string here means no tutorial filter is applied in
            // the required-docs search.
            PropValueAndType taskTutorialId = d1.GetPropValueBySystemNameAndCategory("Tutorial ID", PropType.EnumPropertyCategory.UserDefined);
            string tutorialId = string.Empty;
            if (taskTutorialId != null)
            {
                tutorialId = taskTutorialId.Value_Display_Name;
            }

            string taskName = taskTask.Value_Display_Name;
            string activityName = taskActivity.Value_Display_Name;

            //the currently completed task
            VALMENEXUnitTask currentTask = CALEFormUnitTasksConsts.FindTask(taskName, activityName);
            if (currentTask == null)
                return new List<TaskToNotify>();

            //find the eforms of the tasks to follow
            //get eforms with the eform title

            //i.e. subsequent tasks
            foreach (VALMENEXUnitTask task in CALEFormUnitTasksConsts
                .GetAllTasks()
                .FindAll(val => currentTask.NotifyIds.Contains(val.Id)))
            {
                var foundItems = GetEFormDocsFromTaskSearch(session, task, d1);
                foreach (var found in foundItems)
                {
                    //if required docs have no been uploaded
                    List<Doc> docsRequired = GetDocsRequired(
                            session, 
                            task, 
                            taskUnitId.Value_Display_Name,
                            tutorialId);

                    if (isCheckDocsRequired)
                    {
                        //one of the docs must meet the requirements

                        if (!CheckDocsRequired(session, docsRequired, task))
                        {
                            session.UiController?.Log("Required docs have not been uploaded", ConsoleTypeEnum.Workflow);
                            continue;
                        }
                    }

                    //notify the the task above
                    TaskToNotify ttn = new TaskToNotify() { ParentDoc = d1, eFormDoc = found, Task = task, RequiredDocs = docsRequired };
                    tasksToNotify.Add(ttn);
                }
            }

            return tasksToNotify;
        }

        /// <summary>
        /// Reads the current document's Unit ID and Tutorial ID, each empty when absent, and
        /// searches eForms for the follow-on task's Task and Activity. The local
        /// taskToNotifyTutorialId carries the Unit ID value and is passed as unitId;
        /// taskToNotifyTask carries the Tutorial ID value and is passed as tutorialId.
        /// </summary>
        private static List<Doc> GetEFormDocsFromTaskSearch(SessionBase session, VALMENEXUnitTask taskToNotify, Doc d1)
        {
            string taskToNotifyTutorialId = string.Empty;
            var propUnitId = d1.GetPropValueBySystemNameAndCategory("Unit ID", PropType.EnumPropertyCategory.UserDefined);
            if (propUnitId != null)
            {
                taskToNotifyTutorialId = propUnitId.Value_Display_Name;
            }

            string taskToNotifyTask = string.Empty;
            var propTutorialId = d1.GetPropValueBySystemNameAndCategory("Tutorial ID", PropType.EnumPropertyCategory.UserDefined);
            if (propTutorialId != null)
            {
                taskToNotifyTask = propTutorialId.Value_Display_Name;
            }

            return GetEFormDocsFromTaskSearch(session, taskToNotifyTutorialId, taskToNotify.Task, taskToNotify.Activity, taskToNotifyTask);
        }

        /// <summary>
        /// Uses the same criteria shape as GetDocsUploadedOnTask, but Module must be "eForm". The
        /// Unit ID, Task and Activity criteria are always added, even with empty values; only
        /// Tutorial ID depends on its value.
        /// </summary>
        private static List<Doc> GetEFormDocsFromTaskSearch(SessionBase session, string unitId, string task, string activity, string tutorialId)
        {
            //search for the uploaded documents

            //property settings

            var searchUnitId = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Unit ID");
            var searchTask = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Task");
            var searchActivity = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Activity");
            var searchTutorialId = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Tutorial ID");

            var docMan = new BLDocumentManager(session);
            var searches = new List<Domain.SearchCriteria.SearchCriteria>();
            Domain.SearchCriteria.SearchCriteria scUnitId = new Domain.SearchCriteria.SearchCriteria(session, searchUnitId, ValueSearchByTypeEnum.ByValue)
            {
                Value = unitId
            };
            searches.Add(scUnitId);
            Domain.SearchCriteria.SearchCriteria scTask = new Domain.SearchCriteria.SearchCriteria(session, searchTask, ValueSearchByTypeEnum.ByValue)
            {
                Value = task
            };
            searches.Add(scTask);
            Domain.SearchCriteria.SearchCriteria scActivity = new Domain.SearchCriteria.SearchCriteria(session, searchActivity, ValueSearchByTypeEnum.ByValue)
            {
                Value = activity
            };
            searches.Add(scActivity);

            // A blank tutorial ID drops the criterion, so eForms of every tutorial in the unit can
            // match.
            if (string.IsNullOrWhiteSpace(tutorialId) == false)
            {
                Domain.SearchCriteria.SearchCriteria scTutorialId = new Domain.SearchCriteria.SearchCriteria(session, searchTutorialId, ValueSearchByTypeEnum.ByValue)
                {
                    Value = tutorialId
                };
                searches.Add(scTutorialId);
            }

            PropType searchModule = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.DocumentInfo, "Module");
            Domain.SearchCriteria.SearchCriteria scModule = new Domain.SearchCriteria.SearchCriteria(session, searchModule, ValueSearchByTypeEnum.ByValue)
            {
                Value = "eForm"
            };
            searches.Add(scModule);

            Domain.PagedDocGroup.PagedDocGroup pdg = docMan.SelectPagedDocumentGroupBySearchCriterias(searches, false, 1, 0, false, true, session.SqlFullTextInstalled, 0, int.MaxValue, true);

            return pdg.Documents;

        }

        /// <summary>
        /// Combines the uploads from every task listed in the follow-on task's RequiredDocsFromIds;
        /// when that list is empty, the result is empty.
        /// </summary>
        private static List<Doc> GetDocsRequired(SessionBase session, VALMENEXUnitTask taskToNotify, string unitId, string tutorialId)
        {
            var requiredDocs = new List<Doc>();
            foreach (var task in CALEFormUnitTasksConsts.GetAllTasks().FindAll(val => taskToNotify.RequiredDocsFromIds.Contains(val.Id)))
            {
                requiredDocs.AddRange(GetDocsUploadedOnTask(session, task, unitId, tutorialId));
            }

            return requiredDocs;
        }

        /// <summary>
        /// Each required task needs at least one document whose Activity value equals that task's
        /// Activity; the first required task without one makes the result false. Matching looks at
        /// Activity only, not Task. With no required tasks the result is true. Example: required
        /// activities X and Y with documents only on X gives false.
        /// </summary>
        private static bool CheckDocsRequired(SessionBase session, List<Doc> docsFoundOnTasks, VALMENEXUnitTask taskToNotify)
        {
            foreach (var task in CALEFormUnitTasksConsts.GetAllTasks()
                .FindAll(val => taskToNotify.RequiredDocsFromIds.Contains(val.Id)))
            {
                //foreach task
                var foundDoc = false;
                foreach (var d in docsFoundOnTasks)
                {
                    // The loop keeps scanning after a match; foundDoc only records whether any
                    // document matched this required activity.
                    if (d.PropValueAndTypeUserDefined.Find(val2 => val2.Value_Display_Name == task.Activity && val2.Property_Type_System_Name == "Activity") != null)
                    {
                        //is there a task that has uploaded a file
                        foundDoc = true;
                    }
                }

                if (!foundDoc)
                {
                    return false;
                }
            }

            return true;
        }

    }
}

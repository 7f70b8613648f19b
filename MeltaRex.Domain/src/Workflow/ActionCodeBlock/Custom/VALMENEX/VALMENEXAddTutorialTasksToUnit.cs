/*
 * Adds a batch of tutorial task eForms for a unit when a custom button is clicked on exactly one
 * document. RunCodeBlock reads the selected document's user-defined Unit ID and searches for
 * documents with that same Unit ID value. It takes the Tutorial ID of the first match and adds one
 * to get the next tutorial number. CreateTutorialTasks then inserts the Unit ID and new Tutorial
 * ID as property values. It creates one eForm per tutorial task from CALEFormUnitTasksConsts,
 * based on the latest version of a fixed master document.
 */
using System.Linq;

using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.EForms;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX {
    public class VALMENEXAddTutorialTasksToUnit : ActionClass {
        /// <summary>
        /// Document ID passed to ReadLatestVersionByID; the latest version's Document_ID becomes
        /// the eForm template for every inserted task.
        /// </summary>
        public const int UnitTaskEFormMasterDocId = 2;

        /// <summary>
        /// Sets the Name that RunCodeBlock writes to the workflow log when it starts.
        /// </summary>
        public VALMENEXAddTutorialTasksToUnit() {
            Name = "VALMENEXAddTutorialTasksToUnit";
        }

        /// <summary>
        /// Each early exit returns false: empty selection, several selections, missing Unit ID, no
        /// matching documents, missing Tutorial ID or an unparseable one. A completed run returns
        /// null, so false marks a stop and null a finished run.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger) {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            // The cast assumes the trigger is a CustomButtonTrigger; any other trigger type throws
            // InvalidCastException here.
            var docIds = ((CustomButtonTrigger) trigger).DocumentIds;
            if (docIds.Count == 0) {
                trigger._session.UiController?.Show_Information("No document selected");
                return false;
            }

            if (docIds.Count > 1) {
                trigger._session.UiController?.Show_Information("Only select one document for add tasks");
                return false;
            }

            var bLDocumentManager = new BLDocumentManager(trigger._session);
            var doc = bLDocumentManager.Read_Document_Info_ByID((long) docIds[0]);
            // Only a user-defined property named Unit ID counts, and its display name is the value
            // the search below matches on.
            var unitIdPropVat = doc.GetPropValueBySystemNameAndCategory("Unit ID", PropType.EnumPropertyCategory.UserDefined);
            if (unitIdPropVat == null) {
                trigger._session.UiController?.Show_Information("Unit ID does not exist on doucment");
                return false;
            }

            var unitIdPropType = bLDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Unit ID", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

            var searchCriterias = new System.Collections.Generic.List<SearchCriteria.SearchCriteria>();
            var valueSearch = new SearchCriteria.SearchCriteria(trigger._session, unitIdPropType, ValueSearchByTypeEnum.ByValue) {
                Value = unitIdPropVat.Value_Display_Name
            };

            searchCriterias.Add(valueSearch);

            var tutorialIdPropType = bLDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Tutorial ID",
                PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

            var blDocMgr = new BLDocumentManager(trigger._session);
            // The only criterion is the Unit ID value search built above; the Tutorial ID type is
            // passed both on its own and in the list.
            var pagedDocGroup = blDocMgr.SelectPagedDocumentGroupBySearchCriterias(
                searchCriterias,
                false,
                tutorialIdPropType.Type_ID,
                2,
                false,
                true,
                trigger._session.SqlFullTextInstalled,
                new ZendaRex.Helper.List.ZendaRexList<int> {
                    tutorialIdPropType.Type_ID
                },
                0, int.MaxValue, true);
            // Finding no documents ends the run with false and shows no message, unlike the other
            // early exits.
            if (!pagedDocGroup.Documents.Any()) {
                return false;
            }

            // Only the first returned document's Tutorial ID is used, so the result depends on the
            // order the paged search returns.
            var tutorialDocument = pagedDocGroup.Documents.First();
            var tutorialIdProp = tutorialDocument.GetPropValueBySystemNameAndCategory("Tutorial ID", PropType.EnumPropertyCategory.UserDefined);
            if (tutorialIdProp == null) {
                trigger._session.UiController?.Show_Information("Tutorial ID does not exist on doucment");
                return false;
            }

            var tutorialIdInt = 1;
            if (!int.TryParse(tutorialIdProp.Value_Display_Name, out tutorialIdInt)) {
                trigger._session.UiController?.Show_Information("Cannot convert Tutorial ID to a number");
                return false;
            }

            // The new tutorial is one past the found one: a Tutorial ID of "3" yields tasks tagged
            // "4".
            tutorialIdInt++;

            CreateTutorialTasks(trigger._session, unitIdPropVat.Value_Display_Name, tutorialIdInt.ToString());
            trigger._session.UiController?.Log("EForm created", ConsoleTypeEnum.Workflow);

            return null;
        }

        public static void CreateTutorialTasks(SessionBase session, string unitId, string tutorialId) {
            var blDocMgr = new BLDocumentManager(session);
            var ev = blDocMgr.ReadLatestVersionByID(UnitTaskEFormMasterDocId);
            var eformDocId = ev.Document_ID;

            var taskPropType = blDocMgr.Read_Document_Property_Type_BySystemName_FromCache("Task", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var activityPropType = blDocMgr.Read_Document_Property_Type_BySystemName_FromCache("Activity", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var unitIdPropType = blDocMgr.Read_Document_Property_Type_BySystemName_FromCache("Unit ID", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

            var unitidPropValue = new PropValueInserter(session, unitId, unitIdPropType);
            // The value is inserted first so that the lookup by display name on the following line
            // can resolve it.
            unitidPropValue.Execute();

            var unitIdPropVat = blDocMgr.Read_Document_Property_Value_And_Type_ByDisplayName((int) unitIdPropType.Type_ID, unitId, false);

            var tutorialIdPropType = blDocMgr.Read_Document_Property_Type_BySystemName_FromCache("Tutorial ID", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

            var tutorialIdPropValue = new PropValueInserter(session, tutorialId, tutorialIdPropType);
            tutorialIdPropValue.Execute();

            var tutorialIdPropVat = blDocMgr.Read_Document_Property_Value_And_Type_ByDisplayName((int) tutorialIdPropType.Type_ID, tutorialId, false);

            // Each task gets its own property list and its own eForm. The Unit ID and Tutorial ID
            // entries are the same objects in every list. Task and Activity values are only looked
            // up by display name, never inserted here.
            foreach (var task in CALEFormUnitTasksConsts.GetAllTutorialTasks()) {
                var props = new System.Collections.Generic.List<PropValueAndType>();
                props.Add(unitIdPropVat);
                props.Add(tutorialIdPropVat);
                props.Add(blDocMgr.Read_Document_Property_Value_And_Type_ByDisplayName((int) taskPropType.Type_ID, task.Task, false));
                props.Add(blDocMgr.Read_Document_Property_Value_And_Type_ByDisplayName((int) activityPropType.Type_ID, task.Activity, false));
                // Each insertion passes the template ID, the four property values and the
                // session's File_Description_PropTypes.
                var eFormInserter = new EFormInserter(session, new EFormInserterArgs(eformDocId, props, session.File_Description_PropTypes));
                eFormInserter.Invoke();
            }
        }
    }
}

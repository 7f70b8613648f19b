/*
 * Workflow action that sets up a new unit from the document that fired the trigger. It reads the
 * document's Unit ID and stops with a message if that is absent. Otherwise it tags the document
 * with Task Admin and Activity Coordinator Sheet and creates the unit's tutorial tasks. It then
 * inserts one eForm per entry in the unit task list, each carrying the unit, task and activity
 * values.
 */
using System.Collections.Generic;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;
using MeltaRex.Domain.EForms;
using MeltaRex.Domain.Docs.UseCases;
using static MeltaRex.Domain.PropTypes.PropType;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX
{
    public class VALMENEXCreateNewUnit : ActionClass
    {
        public VALMENEXCreateNewUnit()
        {
            this.Name = "VALMENEXCreateNewUnit";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);
            // The trigger must implement IDocTriggerable; otherwise this cast throws.
            Doc currentDoc = ((IDocTriggerable)trigger).GetDoc();
            PropValueAndType unitIdPropValue = currentDoc.GetPropValueBySystemNameAndCategory("Unit ID", PropType.EnumPropertyCategory.UserDefined);
            if (unitIdPropValue == null)
            {
                trigger._session.UiController?.Show_Information("Unit ID not set");
                // Returns false here, but null after a successful run.
                return false;
            }

            AddPropValuesToNewUnit(trigger._session, currentDoc);
            // Both helpers receive the unit ID as display text, and CreateOtherDocs is given an
            // empty resource argument.
            VALMENEXAddTutorialTasksToUnit.CreateTutorialTasks(trigger._session, unitIdPropValue.Value_Display_Name, "1");
            CreateOtherDocs(trigger._session, unitIdPropValue.Value_Display_Name, string.Empty);
            trigger._session.UiController?.Log("EForms created", ConsoleTypeEnum.Workflow);
            return null;
        }

        /// <summary>
        /// Creates the EForms for the VALMENEX units
        /// </summary>
        /// <param name="session"></param>
        /// <param name="unitId"></param>
        /// <param name="resource"></param>
        public static void CreateOtherDocs(SessionBase session, string unitId, string resource)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(session);
            // Resolves the latest version of document 2 and passes that version's ID to each
            // EFormInserter below.
            int eFormDocID = blDocumentManager.ReadLatestVersionByID(2).Document_ID;
            PropType taskPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Task", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);
            PropType activityPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Activity", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);
            PropType unitIdPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Unit ID", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);
            PropType resourcePropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Resource", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);
            // The inserter runs before the lookup two lines down, which finds the unit's value by
            // display name under the Unit ID type.
            PropValueInserter propValueInserter = new PropValueInserter(session, unitId, unitIdPropType);
            propValueInserter.Execute();
            PropValueAndType unitPropValue = blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)unitIdPropType.Type_ID, unitId, false);

            // One eForm is created per entry in UNIT_DOCS_TASKS. For example, an entry with a task
            // and an activity yields an eForm whose values are the unit, that task and that
            // activity, in that order.
            foreach (VALMENEXUnitTask unitTask in CALEFormUnitTasksConsts.UNIT_DOCS_TASKS)
            {
                List<PropValueAndType> values = new List<PropValueAndType>();
                values.Add(unitPropValue);
                // Task and activity values are found by display name under the cached Task and
                // Activity types, the same way as the unit value.
                values.Add(blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)taskPropType.Type_ID, unitTask.Task, false));
                values.Add(blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)activityPropType.Type_ID, unitTask.Activity, false));
                
                // Each inserter also receives the session's file description property types.
                EFormInserter eFormInserter = new EFormInserter(session, new EFormInserterArgs(eFormDocID, values, session.File_Description_PropTypes));
                eFormInserter.Invoke();
            }
        }

        /// <summary>
        /// Looks up the Admin task value and the Coordinator Sheet activity value by display name,
        /// adds both to the document, and saves its user-defined properties.
        /// </summary>
        public static void AddPropValuesToNewUnit(SessionBase session, Doc doc)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(session);
            PropType taskPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Task", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);
            PropType activityPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Activity", Static_Type_Enum.ALL, EnumPropertyCategory.UserDefined);

            List<PropValueAndType> adminUnitProps = new List<PropValueAndType>();
            adminUnitProps.Add(blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)taskPropType.Type_ID, "Admin", false));
            adminUnitProps.Add(blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)activityPropType.Type_ID, "Coordinator Sheet", false));

            doc.AddProperties(adminUnitProps);
            // Saving runs after AddProperties, so the two new values are part of what is
            // persisted.
            DocPropsValuesSaver docPropsValuesSaver = new DocPropsValuesSaver(session, doc, PropType.EnumPropertyCategory.UserDefined);
            docPropsValuesSaver.Execute();

        }
    }
}

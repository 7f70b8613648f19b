/*
 * Seeds a test environment for unit tasks. It stores cloud eForm settings, an email profile with a
 * unit-task template, user-defined types with field security, a relational Task-to-Activity chain,
 * a coordinators group, users, linked Task and Activity values, a Resource value with an email
 * sub-value per user, two eForm masters and the unit workflows. SetupFixture is the only entry
 * point, and its order carries the dependencies: security and the chain look up types,
 * AddPropValues links values through the chain, and AddSubPropValues reads back the users. The
 * users and the task pairs come from CALEFormUnitTasksConsts, which the Selvirel helper also
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits.Internals
{
    internal class Helper
    {

        public static void SetupFixture()
        {
            QuickTests.SetupIoCloudEFormSettings();
            SetupEmailComponents();
            AddPropTypes();
            // Security comes right after the types because it looks up five of them by name.
            AddPropTypeSecurity();
            // The chain must exist before AddPropValues inserts the linked Task and Activity
            // values.
            AddPropTypeRelations();
            AddGroups();
            AddUsers();
            AddPropValues();
            // Needs both the users from AddUsers and the Resource type and its sub-type from
            // AddPropTypes.
            AddSubPropValues();
            AddEforms();
            AddWorkflow();
        }

        /// <summary>
        /// Works in two passes: it inserts the values, waits, reads them all back, and then
        /// attaches each user's email as a sub-value of the matching value.
        /// </summary>
        private static void AddSubPropValues()
        {
            // The sub-type is fetched once, up front; it was created at the end of AddPropTypes.
            var subPropType = QuickTests.GetSubPropType("Resource E-Mail");

            var resourcePropType = QuickTests.GetUserDefinedPropType("Resource");
            // Each user's display name becomes one Resource value.
            foreach (var user in QuickTests.GetUsers())
            {
                QuickTests.InsertPropValue(resourcePropType, user.Display_Name);
            }
            // The wait separates the inserts from GetPropValues, so the read-back follows the
            // writes.
            QuickTests.WaitForCache();
            var resourcePropValues = QuickTests.GetPropValues(resourcePropType);
            foreach (var user in QuickTests.GetUsers())
            {
                // Matching is by display name, so users who share a display name resolve to the
                // same value and all their emails attach to it. If Find yields null, the next line
                // throws on Value_ID.
                var resourcePropValue = resourcePropValues.Find(val => val.Value_Display_Name == user.Display_Name);
                QuickTests.InsertSubPropValue(resourcePropValue.Value_ID, subPropType, user.EmailAddress);
            }
        }


        internal static void AddPropTypes()
        {
            QuickTests.InsertUserDefinedTextPropType("Unit ID");
            QuickTests.InsertUserDefinedTextPropType("Task");
            QuickTests.InsertUserDefinedTextPropType("Activity");
            QuickTests.InsertUserDefinedTextPropType("Tutorial ID");

            QuickTests.InsertUserDefinedDateTimePropType("Start Date");
            // Estimated Days is the only float type; the other non-text fields are date-time.
            QuickTests.InsertUserDefinedFloatPropType("Estimated Days");
            QuickTests.InsertUserDefinedDateTimePropType("Estimated Date");
            QuickTests.InsertUserDefinedDateTimePropType("Completed On");

            //User defined prop type
            QuickTests.InsertPropType("Resource", "Resource", PropType.PropertyDataTypeEnum.TEXT,
                                      PropType.EnumPropertyCategory.UserDefined);
            QuickTests.InsertUserDefinedTextPropType("Reference");


            // The wait sits between the inserts and the read-back of Resource on the next line.
            QuickTests.WaitForCache();


            var resourcePropType = QuickTests.GetUserDefinedPropType("Resource");
            // This overload takes the sub-type name twice, unlike the one-name overload the
            // Selvirel helper uses.
            QuickTests.InsertUserDefinedSubPropType("Resource E-Mail", "Resource E-Mail", resourcePropType.Type_ID);
        }




        /// <summary>
        /// The first call adds two workflows and the second adds one; the last two calls add theirs
        /// through creator classes.
        /// </summary>
        internal static void AddWorkflow()
        {
            CreatNewUnitEFormButtonWorkflow();
            CreateTutorialTasksEFormButtonWorkflow();
            ReSendNotificationButtonWorkflowCreator.Creator();
            WorkflowNotfifyResourceIocloudCreator.Create();
        }


        /// <summary>
        /// Mirrors the Selvirel email setup except for the body block content and the subject
        /// tokens.
        /// </summary>
        private static void SetupEmailComponents()
        {
            //------------------
            //---Email PROFILE
            //------------------
            //Email Profile
            string Profile_Name = "Email profile";
            bool Profile_Is_Default = true;
            string Profile_SMTP_Server = "smtp.gmail.com";
            string Profile_Outgoing_Port_Number = "587";
            bool Profile_Use_Default_Credentials = true;
            bool Profile_SMTP_Require_Authentication = false;
            bool Profile_Use_SSL = true;
            string Profile_SMTP_Account_Username = "testsender@mail.example";
            string Profile_SMTP_Account_Password = "<SMTP_PASSWORD>";
            bool Profile_Disable_HTML_Email = false;
            bool Profile_Use_Body_Template = true;
            string Profile_Default_From_Email_Address = "testsender@mail.example";
            bool Profile_Use_Design_Block_For_Sender_Details = true;
            string Profile_Requester_Full_Name = "jdoe@company.example";
            bool Profile_Requester_Use_Email_Address_Alias = false;
            short? Profile_Requester_Domain_Credential_Type = null;
            bool Profile_Requester_Use_Design_Block_For_Subject_Message = false;
            bool Profile_Requester_Default_Attachments_Max_Limit_To_10_Replace_Existing = false;
            bool Profile_Requester_Reply_To_Requester = false;
            bool Profile_Requester_Has_The_Right_To_Send = false;
            string Profile_SMTP_Page_Name = "";
            string Profile_Email_Default_Design_Template_Name = "";


            var test = BulkEmailProfileServiceBase.CreateBulkEmailProfile(Profile_Name,
                                                                          Profile_Is_Default, Profile_SMTP_Server,
                                                                          Profile_Outgoing_Port_Number,
                                                                          Profile_Use_Default_Credentials,
                                                                          Profile_SMTP_Require_Authentication,
                                                                          Profile_Use_SSL, Profile_SMTP_Account_Username,
                                                                          Profile_SMTP_Account_Password,
                                                                          Profile_Disable_HTML_Email,
                                                                          Profile_Use_Body_Template,
                                                                          Profile_Default_From_Email_Address,
                                                                          Profile_Use_Design_Block_For_Sender_Details,
                                                                          Profile_Requester_Full_Name,
                                                                          Profile_Requester_Use_Email_Address_Alias,
                                                                          Profile_Requester_Domain_Credential_Type,
                                                                          Profile_Requester_Use_Design_Block_For_Subject_Message,
                                                                          Profile_Requester_Default_Attachments_Max_Limit_To_10_Replace_Existing,
                                                                          Profile_Requester_Reply_To_Requester,
                                                                          Profile_Requester_Has_The_Right_To_Send,
                                                                          Profile_SMTP_Page_Name,
                                                                          Profile_Email_Default_Design_Template_Name);


            BulkEmailProfileService bulkemailprofileservice = new BulkEmailProfileService();
            bulkemailprofileservice.SaveWithTransaction(test);


            //------------------
            //---Email TEMPLATES
            //------------------

            string Template_Content =
                "<body scroll=\"auto\"><p><font face=\"Microsoft Sans Serif\">\n</font><font color=\"black\" face=\"Arial\"><strong>Hi [User Defined].[Resource]</strong></font></p><p><strong><font face=\"Arial\"><br></font></strong></p><p><font face=\"Arial\">The Unit Task below is ready to be worked on.</font></p><p><font color=\"black\" face=\"Arial\">Unit ID: [User Defined].[Unit ID]</font></p><p><font color=\"black\" face=\"Arial\">Tutorial ID: [User Defined].[Tutorial ID]</font></p><p><font color=\"black\" face=\"Arial\">Task Type: [User Defined].[Task] </font></p><p><font color=\"black\" face=\"Arial\">Task Sub Type: [User Defined].[Activity] </font></p><p><font face=\"Arial\"></font><font face=\"Arial\"><br></font></p><p><font color=\"black\" face=\"Arial\">\n\nUse the link below to update progress and upload files.</font></p><p><font color=\"black\" face=\"Arial\"><font face=\"Arial\"><strong>Unit Task:</strong></font></font></p><p><font color=\"black\" face=\"Arial\">\n[Other Headers].[IoCloud Doc Link]</font></p><p><font face=\"Arial\"><strong>Unit Documents:</strong></font></p><p><font face=\"Arial\">[Other Headers].[Custom Workflow]</font></p><font face=\"Arial\"><strong><p><font face=\"Arial\"><br></font></p><p><font face=\"Arial\"><br></font></p><p>\n\n<br></p></strong></font></body>";

            // The body's tokens such as [User Defined].[Unit ID] and [Other Headers].[Custom
            // Workflow] name types created in this helper or header fields, and they are kept as
            // literal text.
            HtmlDocumentTemplate message_blockTest2 = HtmlDocumentTemplateServiceBase.CreateHtmlDocumentTemplate("Html message block",

                                                                                Template_Content);


            HtmlDocumentTemplateService body_templateService = new HtmlDocumentTemplateService();
            body_templateService.SaveWithTransaction(message_blockTest2);




            //BulkEmailTemplate

            string Template_Name = "Unit task ready template";
            string Template_Description = "";
            // The subject tokens use Task and Activity, the type names this helper creates.
            string Template_Subject = "Unit Task Ready: [User Defined].[Task] - [User Defined].[Activity]";
            short Template_Body_Content_Type = 1;
            bool Template_Show_Edit_Form = false;
            // The body is linked by this literal ID, not by message_blockTest2, so the match
            // depends on stored IDs.
            int Email_Body_Template_ID = 1;

            BulkEmailTemplate unitTaskReadyTemplate = BulkEmailTemplateServiceBase.CreateBulkEmailTemplate(
                Template_Name,
                Template_Description,
                Template_Subject,
                Template_Body_Content_Type,
                Template_Show_Edit_Form,
                Email_Body_Template_ID);

            BulkEmailTemplateService bulkTemplateService = new BulkEmailTemplateService();
            bulkTemplateService.SaveTemplateWithTransaction(unitTaskReadyTemplate);
        }

        /// <summary>
        /// Registers a second route to VALMENEX Create New Unit: the trigger is the
        /// after-save-via-API one, narrowed by a Filename Filter option rather than by a button.
        /// </summary>
        internal static void AddAfterSavingEFormCreateNewUnitEforms()
        {
            var workflow = new Domain.Workflow.QuickWorkflow();
            workflow.TriggerName = "After saving an eForm into PelsaRio via API (Cloud)";
            var filterOverride = new Domain.Workflow.QuickWorkflowTriggerOption();
            filterOverride.Name = "Filename Filter";
            filterOverride.Value = "CoordinatorAdmin.html";
            workflow.TriggerOptions.Add(filterOverride);

            var createAction = new Domain.Workflow.QuickWorkflowAction();
            createAction.ActionName = "VALMENEX Create New Unit";
            workflow.Actions.Add(createAction);
            QuickTests.InsertWorkflow(workflow);
        }

        /// <summary>
        /// Adds a button whose caption and action name are both literals; the action string has to
        /// match a registered action name exactly.
        /// </summary>
        internal static void CreateTutorialTasksEFormButtonWorkflow()
        {
            var workflow = new Domain.Workflow.QuickWorkflow();
            workflow.TriggerName = "Menu Button";
            var menuText = new Domain.Workflow.QuickWorkflowTriggerOption();
            menuText.Name = "Custom Menu Button Text";
            menuText.Value = "Add Tutorial Tasks to Unit";
            workflow.TriggerOptions.Add(menuText);

            var createAction = new Domain.Workflow.QuickWorkflowAction();
            createAction.ActionName = "VALMENEX Add Tutorial Tasks To Unit";
            workflow.Actions.Add(createAction);
            QuickTests.InsertWorkflow(workflow);
        }

        /// <summary>
        /// Adds both the button workflow and the after-save workflow that lead into unit creation.
        /// </summary>
        internal static void CreatNewUnitEFormButtonWorkflow()
        {
            AddMenuButtonCreateNewUnit();
            AddAfterSavingEFormCreateNewUnitEforms();
        }

        internal static void AddMenuButtonCreateNewUnit()
        {
            var workflow = new Domain.Workflow.QuickWorkflow();
            workflow.TriggerName = "Menu Button";
            var menuText = new Domain.Workflow.QuickWorkflowTriggerOption();
            menuText.Name = "Custom Menu Button Text";
            // The caption differs from the Selvirel button, while the action name is the same.
            menuText.Value = "Create New VALMENEX Unit";
            workflow.TriggerOptions.Add(menuText);

            var createAction = new Domain.Workflow.QuickWorkflowAction();
            createAction.ActionName = "VALMENEX Show New Unit";
            workflow.Actions.Add(createAction);
            QuickTests.InsertWorkflow(workflow);
        }

        internal static void AddGroups()
        {
            AddCoordinatorsGroup();
        }

        internal static void AddCoordinatorsGroup()
        {
            QuickTests.InsertGroup(Consts.CALEFormUnitTasksConsts.COORDINATORS_GROUP_NAME);
        }

        internal static void AddPropValues()
        {
            InsertTaskAndSubTaskPropValues();
        }

        /// <summary>
        /// Inserts the Admin and Coordinator Sheet pair first, then the three constant lists in
        /// order; each entry becomes one Task value and one Activity value joined in a
        /// relationship.
        /// </summary>
        internal static void InsertTaskAndSubTaskPropValues()
        {
            InsertPropValuesInTaskRelationship("Admin", "Coordinator Sheet");
            foreach (var unitTask in Consts.CALEFormUnitTasksConsts.VIDEO_SCRIPT_PP_TASKS)
            {
                InsertPropValuesInTaskRelationship(unitTask.Task, unitTask.Activity);
            }
            foreach (var unitTask in Consts.CALEFormUnitTasksConsts.TUTORIAL_DOCS_TASKS)
            {
                InsertPropValuesInTaskRelationship(unitTask.Task, unitTask.Activity);
            }
            foreach (var unitTask in Consts.CALEFormUnitTasksConsts.UNIT_DOCS_TASKS)
            {
                InsertPropValuesInTaskRelationship(unitTask.Task, unitTask.Activity);
            }
        }

        /// <summary>
        /// Looks both types up again on every call, so a task name that appears in several pairs
        /// reaches InsertPropValue once per pair.
        /// </summary>
        internal static void InsertPropValuesInTaskRelationship(string val1, string val2)
        {
            var taskPropType = QuickTests.GetUserDefinedPropType("Task");
            var activityPropType = QuickTests.GetUserDefinedPropType("Activity");
            var taskPropValue = QuickTests.InsertPropValue(taskPropType, val1);
            var activityPropValue = QuickTests.InsertPropValue(activityPropType, val2);
            // The list order is Task then Activity, the same order as the chain built in
            // AddPropTypeRelations.
            QuickTests.InsertPropValuesRelationship(new List<Domain.PropValues.Entities.PropValueAndType>
                {taskPropValue, activityPropValue});
        }

        internal static void AddUsers()
        {
            QuickTests.InsertUser("jdoe", "Jane", "Doe", "jdoe@company.example", null, "pass");

            foreach (var user in Consts.CALEFormUnitTasksConsts.VALMENEXUsers)
            {
                QuickTests.InsertUser(user.username, user.first, user.last, user.email, null, "pass");
            }
        }

        internal static void AddPropTypeRelations()
        {
            // Relational mode is switched on before the chain is inserted.
            QuickTests.TurnOnRelational();
            var taskPropType = QuickTests.GetUserDefinedPropType("Task");
            var activityPropType = QuickTests.GetUserDefinedPropType("Activity");
            // The list order defines the chain as Task followed by Activity.
            var chainPropTypes = new List<Domain.PropTypes.PropType>() { taskPropType, activityPropType };
            QuickTests.InsertChain(chainPropTypes);
        }



        /// <summary>
        /// The coordinator eForm master is inserted before the unit task master.
        /// </summary>
        internal static void AddEforms()
        {
            AddCoordinatorEForm();
            AddUnitTaskEForm();
        }

        internal static void AddUnitTaskEForm()
        {
            QuickTests.InsertTestEFormMaster(new VALMENEXUnitTaskEFormMasterFileCreator());
        }

        internal static void AddCoordinatorEForm()
        {
            QuickTests.InsertTestEFormMaster(new VALMENEXCoordinatorEFormMasterFileCreator());
        }

        internal static void AddPropTypeSecurity()
        {
            // The mask starts from the maximum bit value and subtracts one converted bit for each
            // of three system properties. For example, with a maximum of 15 and converted values
            // 2, 4 and 8, the mask is 1. The subtraction only equals clearing those bits when each
            // one is set in the maximum and no two coincide.
            var propsToApplySecurityOn = SecurityAccess.Get_Max_Property_Type_Bits()
                                         - SecurityAccess.ConvertToBit(
                                             (int)PropType.SystemDefinedEnumPropertyName.EmailBody)
                                         - SecurityAccess.ConvertToBit(
                                             (int)
                                             PropType.SystemDefinedEnumPropertyName.DocumentLinkForEmails)
                                            - SecurityAccess.ConvertToBit(
                                             (int)
                                             PropType.SystemDefinedEnumPropertyName.KillWorkflowComputationFlag);

            // The same mask goes on five types; Start Date, Estimated Days, Completed On, Resource
            // and Reference get no security entry.
            var prop = QuickTests.GetUserDefinedPropType("Unit ID");
            QuickTests.InsertPropTypeSecurity(prop, propsToApplySecurityOn);

            var prop2 = QuickTests.GetUserDefinedPropType("Task");
            QuickTests.InsertPropTypeSecurity(prop2, propsToApplySecurityOn);

            var prop3 = QuickTests.GetUserDefinedPropType("Activity");
            QuickTests.InsertPropTypeSecurity(prop3, propsToApplySecurityOn);

            var prop4 = QuickTests.GetUserDefinedPropType("Tutorial ID");
            QuickTests.InsertPropTypeSecurity(prop4, propsToApplySecurityOn);

            var prop5 = QuickTests.GetUserDefinedPropType("Estimated Date");
            QuickTests.InsertPropTypeSecurity(prop5, propsToApplySecurityOn);

        }
    }
}

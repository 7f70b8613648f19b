/*
 * Seeds a test environment for an eForm whose fields include PO Number, Supplier Name, invoice and
 * payment data. It stores cloud eForm settings, a default email profile with an HTML body block
 * and template, text, date and int user-defined types, supplier sub-types, status and supplier
 * values, the eForm master and one menu-button workflow. SetupFixture is the entry point, and its
 * call order matters: AddPropValues looks up types by name, so it must follow AddPropTypes. Every
 * method is static and works only through QuickTests and the NetTiers service classes, so no state
 * is shared between them.
 */
using System;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.Selvirel
{
    /// <summary>
    /// Has no fields; each call writes straight to the test environment, so calling a method twice
    /// issues its inserts twice.
    /// </summary>
    internal class Helper
    {
        public static void SetupFixture()
        {
            QuickTests.SetupIoCloudEFormSettings();
            SetupEmailComponents();
            AddPropTypes();
            // Reads back Status and Supplier Name, so it must come after AddPropTypes has created
            // them.
            AddPropValues();
            AddEforms();
            // Runs last, after the eForm master exists; the workflow refers to its action only by
            // its name string.
            AddWorkflow();
        }

        /// <summary>
        /// Inserts one value per constant, in array order, into two types; an empty constant array
        /// inserts nothing for that type.
        /// </summary>
        private static void AddPropValues()
        {
            // Status is fetched with the workflow getter because AddPropTypes created it with
            // InsertWorkflowPropType, not as a user-defined type.
            var statusPropType = QuickTests.GetWorkflowPropType("Status");

            foreach (string s in SelvirelPoConsts.STATUS_PROP_VALUES)
            {
                QuickTests.InsertPropValue(statusPropType, s);
            }

            // Supplier Name is the same type that AddPropTypes gave the address and email
            // sub-types.
            var supplierPropType = QuickTests.GetUserDefinedPropType("Supplier Name");
            foreach (var s in SelvirelPoConsts.SUPPLIER_TEST_PROP_VALUES)
            {
                QuickTests.InsertPropValue(supplierPropType, s);
            }
        }




        /// <summary>
        /// Only the create-unit menu button is registered; no after-save trigger is added, unlike
        /// the VALMENEX helper.
        /// </summary>
        internal static void AddWorkflow()
        {
            CreatNewUnitEFormButtonWorkflow();
        }

        /// <summary>
        /// Saves three records in sequence: a default email profile, an HTML body block, then a
        /// bulk email template that points at a body by a literal ID.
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


            // The factory takes twenty-two positional arguments of mixed bool, string and nullable
            // short types, so two adjacent bools swapped would still compile; the named locals
            // label each slot.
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
            // The profile is saved on its own transaction; nothing below references this object
            // again.
            bulkemailprofileservice.SaveWithTransaction(test);


            //------------------
            //---Email TEMPLATES
            //------------------

            const string Template_Content =
                "<body scroll=\"auto\"><p><font face=\"Microsoft Sans Serif\">\n</font><font color=\"black\" face=\"Arial\">Hi [User Defined].[Resource]</font></p><p><font color=\"black\" face=\"Arial\">Your unit task: [User Defined].[Task Type] - [User Defined].[Task Sub Type] is ready to be worked on.</font></p><p><font color=\"black\" face=\"Arial\">\n\nUse the link below to update progress and upload files.</font></p><p><font color=\"black\" face=\"Arial\">\n[Other Headers].[IoCloud Doc Link]</font></p><p>\n\n<br></p></body>";

            // The body mixes HTML with bracketed category.name tokens such as [User Defined].[Task
            // Type]; they are stored as literal text in the block.
            HtmlDocumentTemplate message_blockTest2 = HtmlDocumentTemplateServiceBase.CreateHtmlDocumentTemplate("Html message block",

                Template_Content);


            HtmlDocumentTemplateService body_templateService = new HtmlDocumentTemplateService();
            body_templateService.SaveWithTransaction(message_blockTest2);




            //BulkEmailTemplate

            string Template_Name = "Unit task ready template";
            string Template_Description = "";
            string Template_Subject = "Unit Task Ready: [User Defined].[Task Type] - [User Defined].[Task Sub Type]";
            short Template_Body_Content_Type = 1;
            bool Template_Show_Edit_Form = false;
            // The template is linked to its body by this literal ID, not by message_blockTest2, so
            // the link depends on stored IDs rather than on the object saved above.
            int Email_Body_Template_ID = 1;

            BulkEmailTemplate unitTaskReadyTemplate = BulkEmailTemplateServiceBase.CreateBulkEmailTemplate(
                Template_Name,
                Template_Description,
                Template_Subject,
                Template_Body_Content_Type,
                Template_Show_Edit_Form,
                Email_Body_Template_ID);

            BulkEmailTemplateService bulkTemplateService = new BulkEmailTemplateService();
            // Templates go through SaveTemplateWithTransaction, a different call from the
            // SaveWithTransaction used for the profile and the block.
            bulkTemplateService.SaveTemplateWithTransaction(unitTaskReadyTemplate);

        }

        /// <summary>
        /// Wraps a single call, so this setup registers one button workflow and nothing that fires
        /// on eForm save.
        /// </summary>
        internal static void CreatNewUnitEFormButtonWorkflow()
        {
            AddMenuButtonCreateNewUnit();
        }

        /// <summary>
        /// The button text is Create New PO, but the action is the VALMENEX Show New Unit action.
        /// The action name must match a registered workflow action exactly.
        /// </summary>
        internal static void AddMenuButtonCreateNewUnit()
        {
            var workflow = new Domain.Workflow.QuickWorkflow();
            workflow.TriggerName = "Menu Button";
            // Name selects which trigger option is being set, and Value carries the caption text
            // for the button.
            var menuText = new Domain.Workflow.QuickWorkflowTriggerOption();
            menuText.Name = "Custom Menu Button Text";
            menuText.Value = "Create New PO";
            workflow.TriggerOptions.Add(menuText);

            var createAction = new Domain.Workflow.QuickWorkflowAction();
            createAction.ActionName = "VALMENEX Show New Unit";
            workflow.Actions.Add(createAction);
            // Options and the action must be attached before this call, since the workflow is
            // inserted whole in one step.
            QuickTests.InsertWorkflow(workflow);
        }

        /// <summary>
        /// Inserts one fixed user, then each user from the shared constant list; all get the same
        /// password argument and a null in the slot before it.
        /// </summary>
        internal static void AddUsers()
        {
            QuickTests.InsertUser("jdoe", "Jane", "Doe", "jdoe@company.example", null, "pass");

            // The user list is shared with the VALMENEX fixture, so editing those constants
            // changes both setups.
            foreach (var user in CALEFormUnitTasksConsts.VALMENEXUsers)
            {
                QuickTests.InsertUser(user.username, user.first, user.last, user.email, null, "pass");
            }
        }


        internal static void AddPropTypes()
        {
            QuickTests.InsertUserDefinedTextPropType("Supplier Name");
            QuickTests.InsertUserDefinedTextPropType("Document Type");
            QuickTests.InsertUserDefinedTextPropType("Invoice Number");
            QuickTests.InsertUserDefinedTextPropType("PO Number");
            QuickTests.InsertUserDefinedTextPropType("PO Amount");


            QuickTests.InsertUserDefinedDateTimePropType("Date");
            QuickTests.InsertUserDefinedIntPropType("Subtotal");
            QuickTests.InsertUserDefinedIntPropType("GST");
            QuickTests.InsertUserDefinedTextPropType("Invoice Total");
            QuickTests.InsertUserDefinedTextPropType("Batch No");
            QuickTests.InsertUserDefinedDateTimePropType("Paid On");

            // These three are workflow-category types, so later code reads them with the workflow
            // getters, not GetUserDefinedPropType.
            QuickTests.InsertWorkflowPropType("Status");
            QuickTests.InsertUserGroupWorkflowPropType("Approved By");
            QuickTests.InsertUserGroupWorkflowPropType("Raised By");


            // Placed between the inserts and the first read-back below, so the Supplier Name
            // lookup follows the writes.
            QuickTests.WaitForCache();


            // The local is named resourcePropType but holds Supplier Name; all five sub-types are
            // attached to its Type_ID.
            var resourcePropType = QuickTests.GetUserDefinedPropType("Supplier Name");
            QuickTests.InsertUserDefinedSubPropType("Address1", resourcePropType.Type_ID);
            QuickTests.InsertUserDefinedSubPropType("Address2", resourcePropType.Type_ID);
            QuickTests.InsertUserDefinedSubPropType("Post Code", resourcePropType.Type_ID);
            QuickTests.InsertUserDefinedSubPropType("Suburb", resourcePropType.Type_ID);
            QuickTests.InsertUserDefinedSubPropType("Supplier Email", resourcePropType.Type_ID);

        }

        internal static void AddEforms()
        {
            AddPoEForm();
        }

        /// <summary>
        /// A fresh file-creator instance is handed to InsertTestEFormMaster on each call.
        /// </summary>
        internal static void AddPoEForm()
        {
            QuickTests.InsertTestEFormMaster(new SelvirelPoEFormMasterFileCreator());
        }
    }
}

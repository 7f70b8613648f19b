/*
 * Opens the stored document named by the action's Document_Id option. When the action is launched
 * from a custom button with exactly one selected document, it also passes that document's template
 * field values. RunCodeBlock logs its name and returns false if the option is missing. It reads
 * the document through BLDocumentManager with the desktop's current session and throws
 * WorkflowException if no document is found. It then calls CommonFunction.Open_Files with a
 * one-item id list and the key/value pairs built by GetIoTemplateAdditionalPropItems, and returns
 * null.
 */
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using System.Collections.Generic;
using Document = MeltaRex.Domain.Docs.Entities.Doc;
using User = MeltaRex.Domain.UserInfo.UserInfo;
using MeltaRex.Desktop.Ui.Context;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
	internal class OpenDocument : ActionClass
	{
		#region constructors

		internal OpenDocument()
		{
			Name = "Open Document";
		}

		#endregion

		#region public methods

		public override object RunCodeBlock(TriggerClass trigger)
		{
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Information);

		    ActionOptionClass option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Document_Id);
            if (option == null)
            {
                return false;
            }    

		    BLDocumentManager _blDocumentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Convert.ToInt32 throws FormatException for a non-numeric value and turns a null
            // value into 0; the read uses DesktopContext.CurrentSession rather than the trigger's
            // session.
            Document documentInfo = _blDocumentManager.Read_Document_Info_ByID(System.Convert.ToInt32(option.Value));

            if (documentInfo == null)
                throw new WorkflowException("Document does not exist");

		    List<KeyValuePair<string, string>> additionalPropItems = GetIoTemplateAdditionalPropItems(trigger, option);

		    // The list holds only the id of the document that was just read.
		    List<int> list = new ZendaRexList<int>();
            list.Add(documentInfo.Document_ID);

            CommonFunction.Open_Files(list, null, null, false, false, false, additionalPropItems, true);

            return null;
		}

	    /// <summary>
	    /// Returns an empty list for any trigger other than CustomButtonTrigger, and for a
	    /// selection of zero or several documents. Otherwise keys are bracketed field names and
	    /// values are display text, with the user-defined properties first and the current-user
	    /// entry last.
	    /// </summary>
	    private static List<KeyValuePair<string, string>> GetIoTemplateAdditionalPropItems(TriggerClass trigger, ActionOptionClass docInfoId)
	    {
            BLDocumentManager _blDocumentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            List<KeyValuePair<string, string>> additionalPropItems = new List<KeyValuePair<string, string>>();

	        if (trigger is CustomButtonTrigger)
	        {
	            List<int> docIDs = ((CustomButtonTrigger) trigger).DocumentIds;

	            // Fields are added only when exactly one document is selected, and their values
	            // come from the selected document.
	            if (docIDs.Count == 1)
	            {
	                Document documentInfo = _blDocumentManager.Read_Document_Info_ByID(docIDs[0]);

	                // [USER DEFINED] TAGS
	                foreach (MeltaRex.Domain.PropValues.Entities.PropValueAndType property in documentInfo.PropValueAndTypeUserDefined)
	                {
	                    // A property whose system name is "Client" gives the key "[USER
	                    // DEFINED].[Client]", paired with that property's display value.
	                    var value0 = "[USER DEFINED].[" + property.Property_Type_System_Name + "]";
	                    var value1 = property.Value_Display_Name;
	                    additionalPropItems.Add(new KeyValuePair<string, string>(value0, value1));
	                }

	                //Mail merge template fields
	                BLUserManager _blUserManager = new BLUserManager(DesktopContext.CurrentSession);
	                // The current user is looked up by the session's Current_User_ID, and their
	                // display name is added under a fixed template key.
	                User currentUser = _blUserManager.Read_User_Info_ByID_FromDb(DesktopContext.CurrentSession.Current_User_ID);
	                var value2 = "[Io Template].[CURRENT USER DISPLAY NAME]";
	                var value3 = currentUser.Display_Name;
	                additionalPropItems.Add(new KeyValuePair<string, string>(value2, value3));
	            }
	        }

	        return additionalPropItems;
	    }
		#endregion
	}
}

/*
 * Prepares an empty temporary DETAILS.doc and opens the add-document form with it, pre-filled with
 * two index values and two security entries. RunCodeBlock makes sure the temp folder and file
 * exist, then wraps the file in a single incoming-document record. It reads the TYPE and
 * COMPARTMENTS property types from the cache and copies them into index values, then opens the
 * form and brings its view to the front. GetFilePath works on its own and is not called from
 * RunCodeBlock: it turns a path pattern holding an [MRN] token into the single matching file on
 * disk. On zero or several matches it asks the user whether to try again.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Domain.ComFileIn;
    using Domain.Context;
    using Domain.Docs.Entities;
    using Domain.Docs.UseCases;
    using Domain.FolderPaths;
    using Domain.Managers;
    using Domain.PropTypes;
    using Domain.PropValues.Entities;
    using Domain.SecurityAccess.Entities;
    using Domain.Workflow;
    using Domain.Workflow.Engine;
    using Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
    using ZendaRex.Helper.Folder;
    using NetTiers.Entities;
    using Context;
    using Managers.FormManagement;
    using Views.AddDoc;

    internal class DorvaviaHealthAddNewPatientClass : ActionClass
    {
        internal DorvaviaHealthAddNewPatientClass()
        {
            this.WorkflowActionEnumData = WorkflowActionEnumList.Dorvavia_Health_Add_New_Patient;
            this.Name = "Dorvavia Health Add New Patient Class";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // StreamWriter cannot create a file in a folder that does not exist, so the folder is
            // created first.
            if (!Directory.Exists(FolderPathsConsts.StaticAppDataTempFolder))
                Directory.CreateDirectory(FolderPathsConsts.StaticAppDataTempFolder);
            var path = FolderUtility.GetSafePath("DETAILS.doc", FolderPathsConsts.StaticAppDataTempFolder);
            // An existing DETAILS.doc is reused as it is and not emptied, so content left from an
            // earlier run stays in it.
            if (!File.Exists(path))
            {
                // Creating the writer makes an empty file so the form has a real path to load; the
                // writer is closed right away so the file handle is released.
                var newfile = new StreamWriter(path, false);
                newfile.Dispose();
            }

            // The record describes the temp file as an external document, sent directly and
            // already seen on disk, which is how the form receives it as an incoming file.
            var comDocumentIn = new ComDocumentIn
            {
                EnumDocumentSender = ComDocumentIn.Enum_Document_Sender.External,
                SendingTypeEnum = ComDocumentIn.Sending_Type_Enum.Direct,
                StatusEnum = ComDocumentIn.Status_Enum.SeenOnDisk,
                Path = path
            };

            var comDocumentInList = new List<ComDocumentIn>();
            comDocumentInList.Add(comDocumentIn);

            var propValueAndTypes = new List<PropValueAndType>();
            var blDocumentManager = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            var propValueAndType = new PropValueAndType(Context.DesktopContextBase.CurrentSession);
            // The TYPE property type must be defined as user-defined; if it is missing the action
            // throws before any form is opened.
            var documentTypeProperty = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("TYPE", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            if (documentTypeProperty is null) throw new WorkflowException("index: TYPE does not exist");
            // All identifying fields of the property type are copied so the form gets a fully
            // described index, not just a value.
            propValueAndType.Property_Type_Category = documentTypeProperty.Type_Category;
            propValueAndType.Property_Type_Data_Type = documentTypeProperty.Type_Data_Type;
            propValueAndType.Property_Type_ID = documentTypeProperty.Type_ID;
            propValueAndType.Property_Type_System_Name = documentTypeProperty.Type_System_Name;
            propValueAndType.Property_Type_Display_Name = documentTypeProperty.Type_Display_Name;
            propValueAndType.Value_Display_Name = "DETAILS FILE";
            propValueAndType.Property_Type_Static = false;
            propValueAndTypes.Add(propValueAndType);

            // A new instance is needed here because the first one is already in the list; reusing
            // it would overwrite the TYPE entry.
            propValueAndType = new PropValueAndType(Context.DesktopContextBase.CurrentSession);
            var compartmentsPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("COMPARTMENTS", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            if (compartmentsPropType is null) throw new WorkflowException("index: COMPARTMENTS does not exist");
            propValueAndType.Property_Type_Category = compartmentsPropType.Type_Category;
            propValueAndType.Property_Type_Data_Type = compartmentsPropType.Type_Data_Type;
            propValueAndType.Property_Type_ID = compartmentsPropType.Type_ID;
            propValueAndType.Property_Type_System_Name = compartmentsPropType.Type_System_Name;
            propValueAndType.Property_Type_Display_Name = compartmentsPropType.Type_Display_Name;
            propValueAndType.Value_Display_Name = "1. DETAILS";
            propValueAndType.Property_Type_Static = false;
            propValueAndTypes.Add(propValueAndType);

            var securityAccesses = new List<SecurityAccess>();

            // The entry for everyone has an access mask equal to the full document bits minus the
            // bit from ConvertToBit(4), while its set-mask holds all bits; only that one bit
            // differs between the two masks.
            var securityAccess1 = new SecurityAccess(Context.DesktopContextBase.CurrentSession)
            {
                Bit_Access_Mask = SecurityAccess.Get_Max_Document_Bits() - SecurityAccess.ConvertToBit(4),
                Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Document_Bits(),
                Object_ID = -10000,
                Object_Type = SecurityAccess.Object_Type_Enum.DOCUMENT,
                Entity_ID = -1,
                Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE

            };
            securityAccesses.Add(securityAccess1);
            // The entry for user ID 1 has every document bit in both masks.
            var securityAccess2 = new SecurityAccess(Context.DesktopContextBase.CurrentSession)
            {
                Bit_Access_Mask = SecurityAccess.Get_Max_Document_Bits(),
                Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Document_Bits(),
                Object_ID = -10000,
                Object_Type = SecurityAccess.Object_Type_Enum.DOCUMENT,
                Entity_ID = 1,
                Entity_Type = SecurityAccess.Entity_Type_Enum.USER
            };
            securityAccesses.Add(securityAccess2);
            FormManager.Open_Add_Document_Form_WithComFileInObjects(comDocumentInList, propValueAndTypes, securityAccesses, true);
            // The view is fetched after the form is opened; a null result means no such view is
            // registered, and a view of another type would make the cast throw.
            var view = (AddDocView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.AddDocView);
            if (view != null)
            {
                // Focus must run on the control's own thread, so it is marshalled there with
                // Invoke when called from another thread.
                if (view.InvokeRequired) view.Invoke(new Action(() => view.Focus()));
                else view.Focus();
            }

            // The action gives the workflow engine no result.
            return null;
        }

        internal string GetFilePath(Doc documentInfoToUpdate, string pathPattern)
        {
            // For a pattern such as "C:\dir\[MRN]*.DOC" this yields "C:\dir\" as the folder, and
            // the file name part becomes the search pattern.
            var pathWithoutFileName = Path.GetDirectoryName(pathPattern) + "\\";

            var filename = Path.GetFileName(pathPattern);
            if (string.IsNullOrWhiteSpace(pathPattern)) throw new WorkflowException("pathPattern does not exist");

            // The document must carry exactly one MRN index with a non-blank value, or the lookup
            // stops with an exception.
            var documentPropValueAndTypesMrn = documentInfoToUpdate.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "MRN");
            if (documentPropValueAndTypesMrn.Count != 1 || string.IsNullOrWhiteSpace(documentPropValueAndTypesMrn[0].Value_Display_Name))
                throw new WorkflowException("multiple or no Patient MRN indexes on document exist");
            // Spaces are removed before the helper builds the search fragment, so "12 34" is
            // handled as "1234".
            var mrn = TeltetorHelper.GetStringWithWildCardBetweenEachCharacter(documentPropValueAndTypesMrn[0].Value_Display_Name.Replace(" ", ""));
            // The file name is upper-cased before the replace, so a token written as "[mrn]" still
            // matches "[MRN]".
            filename = filename.ToUpper().Replace("[MRN]", mrn);
            // Only the folder itself is searched; files in subfolders are never found.
            var files = Directory.GetFiles(pathWithoutFileName, filename, SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                // Answering Yes calls the method again, which re-reads the folder so the user can
                // rename files first; there is no limit on retries.
                if (DialogResult.Yes == MessageManager.Show_Question_YesNo("No filename contains MRN: " + documentPropValueAndTypesMrn[0].Value_Display_Name + ". Please fix MRN for patient file or create one. Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }
            // Several matches are treated like none: the user may retry, otherwise the result is
            // null.
            if (files.Length > 1)
            {
                if (DialogResult.Yes == MessageManager.Show_Question_YesNo("Multiple files match MRN: " + documentPropValueAndTypesMrn[0].Value_Display_Name + ". Please fix patient file names. Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }

            return files[0];
        }
    }
}

/*
 * Shows and saves the VERS-related system settings: a compliance checkbox and three text values,
 * all kept as key/value system information rows read through
 * DesktopContextBase.CurrentDbConn.SqlDataCache. The Load event fills the controls, and an outside
 * caller invokes Save to write them back. When the box is checked, Save first makes sure
 * application role security is installed and the required text is present. It then creates the
 * VERS property types with their security entries and values, sets several logging and history
 * options, and writes the compliance flag last. Each saved option is also copied onto
 * DesktopContextBase.CurrentSession so the running session matches the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZendaRex.Helper.ApplicationRoleSecurity;
using ZendaRex.Helper.Enums;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Vers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserProfile;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    public partial class UserControlVersOptions : UserControl
    {

        public UserControlVersOptions()
        {
            // Builds the layout: checkbox in row 0, three label/text box pairs in rows 1 to 3, and
            // the readme button in row 4 of a two-column table.
            InitializeComponent();
        }

        private void UserControlVersOptions_Load(object sender, EventArgs e)
        {
            // Skipping the load at design time keeps the designer from reaching
            // DesktopContextBase, which has no session or database connection there.
            if (!DesignMode)
                LoadControlValues();
        }

        /// <summary>
        /// The string overload of GetSystemInformationByKey is used here, and its second argument
        /// supplies the text for each key. The SystemInfo overload is used in Save.
        /// </summary>
        internal void LoadControlValues()
        {
            BLSystemInformationManager manager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            // The second argument here is bool.FalseString, which bool.Parse accepts. Any stored
            // text other than True or False (any case, surrounding whitespace ignored) makes
            // bool.Parse below throw FormatException out of the Load handler.
            string s = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.VersCompliant, bool.FalseString);   
            chkEnableVers.Checked = bool.Parse(s);

            // The three text settings take string.Empty as their second argument, so their boxes
            // can come up blank.
            s = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvCorporateName, string.Empty);
            txtCorporateName.Text = s;
            
            s = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvAgencyIdentifier, string.Empty);
            txtProvAgencyIdentifier.Text = s;
            
            s = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvSeriesIdentifier, string.Empty);
            txtProvSeriesIdentifier.Text = s;
        }

        /// <summary>
        /// Returns true only when the install script call completes without throwing. On any
        /// exception it shows the error and returns false, and Save then unchecks the box.
        /// </summary>
        private static bool TryInstallApplicationRoleSecurity()
        {
            try
            {
                // The connection settings lose pooling before the script runs, so this change is
                // already in place when the install executes.
                DesktopContextBase.CurrentSession.DbConnSettings.RemovePoolingForAppRoleSecurity();

                UiProgressBar progressBar = new UiProgressBar();

                // now install it
                var runner = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
                // Runs the named script through the async interactor with the session and its
                // UiController. A null third argument is passed as is.
                runner.Execute(new SqlScriptRunnerRequest(DesktopContextBase.CurrentSession, "InstallApplicationRoleSecurity.sql",null, DesktopContextBase.CurrentSession.UiController));
                return true;
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message; only one level of nesting is unwrapped.
                MessageManager.Show_Error("Cannot install application role security: " + (ex.InnerException ?? ex).Message);
                return false;
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// The three text settings are saved before the checkbox is looked at, so they persist even
        /// when enabling VERS stops early. On any early return the VersCompliant row and the
        /// session flag are left unchanged, and the main title is not refreshed.
        /// </summary>
        internal void Save()
        {
            BLSystemInformationManager manager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            SystemInfo systemInfo = null;
            // The SystemInfo overload returns null when no row exists for the key. Each setting
            // below repeats the same pattern: fetch, create a new keyed SystemInfo if missing, set
            // the value, save.
            systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvCorporateName);
            if (systemInfo == null)
            {
                systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                systemInfo.Information_Key = EnumSystemInformationKey.ProvCorporateName;
            }
            // Values are stored as typed, without trimming.
            systemInfo.Information_Value = txtCorporateName.Text.ToString();
            manager.Save_System_Information(systemInfo);
            
            systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvAgencyIdentifier);
            if (systemInfo == null)
            {
                systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                systemInfo.Information_Key = EnumSystemInformationKey.ProvAgencyIdentifier;
            }
            systemInfo.Information_Value = txtProvAgencyIdentifier.Text.ToString();
            manager.Save_System_Information(systemInfo);

            systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvSeriesIdentifier);
            if (systemInfo == null)
            {
                systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                systemInfo.Information_Key = EnumSystemInformationKey.ProvSeriesIdentifier;
            }
            systemInfo.Information_Value = txtProvSeriesIdentifier.Text.ToString();
            manager.Save_System_Information(systemInfo);

            if (chkEnableVers.Checked)
            {
                ApplicationRoleSecurityManager manager2 = new ApplicationRoleSecurityManager();
                // The install is attempted only when the check against the formatted connection
                // string reports the role missing. A failed install unchecks the box and leaves
                // Save without validating or saving anything more.
                if (!manager2.IsApplicatioRoleInstalled(DesktopContextBase.CurrentSession.FormattedConnectionString))
                    if (!TryInstallApplicationRoleSecurity())
                    {
                        chkEnableVers.Checked = false;
                        return;
                    }

                // Whitespace-only text counts as empty. The corporate name and agency identifier
                // must both be filled before VERS can be turned on. The series identifier is not
                // checked.
                if (String.IsNullOrWhiteSpace(txtCorporateName.Text))
                {
                    MessageManager.Show_Information("Corporate name cannot be empty");
                    chkEnableVers.Checked = false;
                    return;    
                }

                if (String.IsNullOrWhiteSpace(txtProvAgencyIdentifier.Text))
                {
                    MessageManager.Show_Information("Prov agency identifier cannot be empty");
                    chkEnableVers.Checked = false;
                    return;
                }

                // The sentencing types are created before the classification type, and a false
                // result from either stops Save. In that case the checkbox stays checked while
                // VersCompliant is not written.
                if (!CreateSentencingIndexType())
                    return;
                if (!CreateClassificationIndexType())
                    return;
                
                // Turns on the two movement-logging profile settings for every user, passing the
                // enum member names as keys and "true" as text.
                UserManagementManager.ChangeProfileSettingForAllUsers(UserProfile.Setting_Enum.IsCreateLogJournalForMove.ToString(), "true");
                UserManagementManager.ChangeProfileSettingForAllUsers(UserProfile.Setting_Enum.IsUseLogForFileMovement.ToString(), "true");

                // second option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenCheckingOutDocument);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenCheckingOutDocument;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                // The session flag is set right after its row is saved, so the rest of the running
                // application sees the option without reloading system information.
                DesktopContextBase.CurrentSession.IsChangeDetailsMustBeLoggedWhenCheckingOutDocument = true;

                // third option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenDeletingDocument);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenDeletingDocument;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsChangeDetailsMustBeLoggedWhenDeletingDocument = true;
            
                // fourth option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsIndexValueLoggingOn);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.IsIndexValueLoggingOn;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsIndexValueLoggingOn = true;

                // fifth option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForDocumentContentAccessed);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.AddHistoryForDocumentContentAccessed;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsAddHistoryForDocumentContentAccessed = true;

                // sixth option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForDocumentIndexesAccessed);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.AddHistoryForDocumentIndexesAccessed;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsAddHistoryForDocumentIndexesAccessed = true;

                // seventh option
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForSaveFileOut);
                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.AddHistoryForSaveFileOut;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsAddHistoryForSaveFileOut = true;
                
                // finally
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.VersCompliant);
                // The compliance flag is written only after every earlier step has succeeded. A
                // stored True therefore implies the types, security entries and logging options
                // above were all saved.
                if (systemInfo == null)
                {   
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.VersCompliant;
                }
                systemInfo.Information_Value = bool.TrueString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsVersCompliant = true;
            }
            else
            {
                // Unchecking writes False for VersCompliant only. The logging and history options,
                // profile settings and created types stay as they were.
                systemInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.VersCompliant);

                if (systemInfo == null)
                {
                    systemInfo = new SystemInfo(DesktopContextBase.CurrentSession);
                    systemInfo.Information_Key = EnumSystemInformationKey.VersCompliant;
                }
                systemInfo.Information_Value = bool.FalseString;
                manager.Save_System_Information(systemInfo);
                DesktopContextBase.CurrentSession.IsVersCompliant = false;
            }

            // Refreshes the main form title after either branch completes; the early returns above
            // skip it.
            FormManager.UpdateFormMainTitle();
        }

        /// <summary>
        /// Leaves an existing classification type untouched and returns true. Otherwise it creates
        /// the type, saves one security entry for it, and adds eight values. It returns false only
        /// when type creation fails and has already shown its message.
        /// </summary>
        private bool CreateClassificationIndexType()
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Looks the type up in the cache by system name as a non-static DocumentInfo property,
            // the same category CreateVersIndexType uses when no parent is given.
            var type = manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.ClassificationIndexSystemName, PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.DocumentInfo);
            if (type != null)
                return true;

            type = CreateVersIndexType(VersHelper.ClassificationIndexSystemName,
                VersHelper.ClassificationIndexDisplayName, null);

            // Nothing has been saved for the type yet when this returns false, so a later Save
            // tries again.
            if (type == null)
                return false;

            // The access mask is the maximum property-type bits minus three flags: Delete,
            // AddIndexValue and ChangeIndexValue. Subtraction clears a flag only when that bit is
            // set in the maximum and the three bits differ. For example, a maximum of 15 with bits
            // 1, 2 and 4 gives a mask of 8. The entry targets this property type for the EVERYONE
            // entity type with Entity_ID -1.
            var sa = new SecurityAccess(DesktopContextBase.CurrentSession)
            {
                Bit_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits() - SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.Delete) - 
                                  SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.AddIndexValue) - 
                                  SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.ChangeIndexValue),
                
                Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits(),
                Object_ID = type.Type_ID,
                Object_Type =  SecurityAccess.Object_Type_Enum.PROPERTY_TYPE,
                Entity_ID = -1,
                Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
            };

            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            // The security entry is saved before any values are inserted.
            securityManager.Save_Security_Access(sa);

            List<string> list = Helper.ConvertEnumToDescriptionAtrributeArray(typeof(VersHelper.ClassificationEnum));

            // Not classified
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Unclassified), null, 1);
            // TS
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.TopSecret), null, 2);
            // S
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Secret), null, 3);
            // C
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Confidential), null, 4);

            // CN
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Cabinet_in_Name_Only), null, 5);
            
            // H
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.HighlyProtected), null, 6);
            
            // P
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Protected), null, 7);
            
            // NP
            CreateVesIndex(type, Helper.GetEnumDescriptionAttributeValue(VersHelper.ClassificationEnum.Not_Protected), null, 8);

            // The values above get grades 1 to 8 in the order listed, starting with Unclassified,
            // and none receives a tooltip. There is no per-value check: if any insert throws, the
            // exception leaves Save.
            return true;
        }

        /// <summary>
        /// Builds a parentless sentencing type and three sub-property types under it. Each type
        /// gets its own EVERYONE security entry. An existing type found by the lookup below makes
        /// the method return true without creating anything.
        /// </summary>
        private bool CreateSentencingIndexType()
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The lookup uses the literal "VersSentencing", while the creation below uses
            // VersHelper.SentencingIndexSystemName.
            var type = manager.Read_Document_Property_Type_BySystemName_FromCache("VersSentencing", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.DocumentInfo);
            if (type != null)
                return true;

            // A null parent makes this a DocumentInfo type. Its Type_ID becomes the parent of the
            // three types below.
            type = CreateVersIndexType(VersHelper.SentencingIndexSystemName, 
                VersHelper.SentencingIndexDisplayName, null);

            if (type == null)
                return false;

            // This mask removes DeleteIndexValue rather than ChangeIndexValue. The sentencing
            // family therefore differs from classification in which value operation stays allowed.
            // The same three-flag mask is repeated for each child type.
            var sa = new SecurityAccess(DesktopContextBase.CurrentSession)
            {
                Bit_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits() - SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.Delete) - 
                                  SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.AddIndexValue) - 
                                  SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.DeleteIndexValue),
                
                Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits(),
                Object_ID = type.Type_ID,
                Object_Type =  SecurityAccess.Object_Type_Enum.PROPERTY_TYPE,
                Entity_ID = -1,
                Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
            };

            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            securityManager.Save_Security_Access(sa);

            // entrance point date value
            var type2 = CreateVersIndexType(VersHelper.DisposalAuthorisationIndexSystemName,
                VersHelper.DisposalAuthorisationIndexDisplayName, type.Type_ID);
            
            // When a child type fails to create, the parent and any earlier children stay saved. A
            // later Save sees the parent in the cache and returns true, so the missing children
            // are not created then.
            if (type2 == null)
                return false;

            // Same mask and EVERYONE target as the parent entry, pointed at the child's Type_ID.
            sa = new SecurityAccess(DesktopContextBase.CurrentSession)
                     {
                         Bit_Access_Mask =
                             SecurityAccess.Get_Max_Property_Type_Bits() - SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.Delete) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.AddIndexValue) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.DeleteIndexValue),
                         Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits(),
                         Object_ID = type2.Type_ID,
                         Object_Type = SecurityAccess.Object_Type_Enum.PROPERTY_TYPE,
                         Entity_ID = -1,
                         Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
                     };

            // Saved through the securityManager created for the parent.
            securityManager.Save_Security_Access(sa);

            // exit date

            type2 = CreateVersIndexType(VersHelper.DestroyAfterIndexSystemName,
                VersHelper.DestroyAfterIndexDisplayName, type.Type_ID);

            if (type2 == null)
                return false;

            // Same entry again for the second child type.
            sa = new SecurityAccess(DesktopContextBase.CurrentSession)
                     {
                         Bit_Access_Mask =
                             SecurityAccess.Get_Max_Property_Type_Bits() - SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.Delete) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.AddIndexValue) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.DeleteIndexValue),
                         Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits(),
                         Object_ID = type2.Type_ID,
                         Object_Type = SecurityAccess.Object_Type_Enum.PROPERTY_TYPE,
                         Entity_ID = -1,
                         Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
                     };

            securityManager.Save_Security_Access(sa);

            // exit type

            type2 = CreateVersIndexType(VersHelper.DisposalStatusIndexSystemName,
                VersHelper.DisposalStatusIndexDisplayName, type.Type_ID);

            // Same failure handling as the first child: the types created before it stay saved.
            if (type2 == null)
                return false;

            sa = new SecurityAccess(DesktopContextBase.CurrentSession)
                     {
                         Bit_Access_Mask =
                             SecurityAccess.Get_Max_Property_Type_Bits() - SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.Delete) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.AddIndexValue) -
                             SecurityAccess.ConvertToBit((int) SecurityAccess.EnumBitAccessMaskPropertyType.DeleteIndexValue),
                         Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits(),
                         Object_ID = type2.Type_ID,
                         Object_Type = SecurityAccess.Object_Type_Enum.PROPERTY_TYPE,
                         Entity_ID = -1,
                         Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
                     };
            securityManager.Save_Security_Access(sa);

            // Reached only after all four types and their four security entries have been saved.
            return true;
        }

        /// <summary>
        /// Inserts one value for the given type, copying the type's category, data type, ID and
        /// names into the record, with the value marked non-static. The grade may be null.
        /// </summary>
        private void CreateVesIndex(PropType type, string displayName, string toolTip, short? grade)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PropValueAndType valType = new PropValueAndType(DesktopContextBase.CurrentSession)
                                           {
                                               Property_Type_Category = type.Type_Category,
                                               Property_Type_Data_Type = type.Type_Data_Type,
                                               Property_Type_ID = type.Type_ID,
                                               Property_Type_System_Name = type.Type_System_Name,
                                               Property_Type_Display_Name = type.Type_Display_Name,
                                               Value_Display_Name = displayName,
                                               Property_Type_Static = false,
                                               Value_Grade = grade
                                           };
            
            // The inserter takes the same valType object, and Value_ID is read from it after
            // Execute.
            PropValueInserter inserter = new PropValueInserter(DesktopContextBase.CurrentSession,valType);

            inserter.Execute();

            // A null tooltip skips the tooltip table entirely. Every call in this class passes
            // null.
            if (toolTip != null)
                AddToolTip(valType.Value_ID, toolTip);
        }

        /// <summary>
        /// Creates or updates the single tooltip row for one property value inside its own
        /// transaction.
        /// </summary>
        private void AddToolTip(int valueId, string toolTip)
        {
            // The provider is fetched again for each call instead of once, and each call runs
            // under the transaction started here.
            using (var trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                trans.BeginTransaction();
                DocumentPropertyValueToolTip toolTipEntity =
        DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueToolTipProvider.GetByPropertyValueId(trans, valueId);

                // A missing row is created with only the value ID set. An existing row is
                // overwritten, so the newest text wins.
                if (toolTipEntity == null)
                {
                    toolTipEntity = new DocumentPropertyValueToolTip();
                    toolTipEntity.PropertyValueId = valueId;
                }

                // Surrounding whitespace is removed before saving. A null toolTip would throw
                // here, but CreateVesIndex calls this only for non-null text.
                toolTipEntity.Tooltip = toolTip.Trim();

                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueToolTipProvider.Save(trans, toolTipEntity);

                // The commit is the last step, after the save, inside the using block.
                trans.Commit();
            }
        }

        /// <summary>
        /// Reads an existing type or inserts a new TEXT, non-static type. It returns null after
        /// showing the manager's message when neither works.
        /// </summary>
        private PropType CreateVersIndexType(string systemName, string displayName, int? parentTypeId)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            string msg = string.Empty;
            PropType.EnumPropertyCategory cat = PropType.EnumPropertyCategory.DocumentInfo;
            // A given parent switches the category to SubProperty. For example, the sentencing
            // type (no parent) becomes DocumentInfo, while the three types created with its
            // Type_ID become SubProperty.
            if (parentTypeId.HasValue)
                cat = PropType.EnumPropertyCategory.SubProperty;
            // The parent ID is narrowed to short?, so it passes through unchanged only up to
            // 32767. The colour is stored as text of Color.Black.ToArgb(), which is -16777216.
            PropType type = manager.ReadOrInsertDocumentPropertyType(systemName, 
                displayName,
                null, PropType.PropertyDataTypeEnum.TEXT, null, 
                (short?)parentTypeId,
                PropType.Static_Type_Enum.NON_STATIC, cat,
                Color.Black.ToArgb().ToString(), NetTiers.Entities.TextCasingEnumList.None, out msg);

            // The out message is what the user sees. Callers treat null as failure and stop their
            // own work.
            if (type == null)
            {
                MessageManager.Show_Information(msg);
                return null;
            }

            return type;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Builds the resource name of the embedded RTF guide by appending the document path to
            // ResourceGetter.RootNamespace, then hands it to FormManager to display.
            string file = ResourceGetter.RootNamespace + ".Documents.AdditionalSetupForVersCompliance.rtf";
            FormManager.OpenFormShowReadme(file);
        }
    }
}

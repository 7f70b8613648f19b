/*
 * Gathers application-wide settings in one static class. It holds values read through the current
 * desktop session, fixed limits and labels, and static caches and flags that other code sets and
 * reads.
 */
using MeltaRex.Domain.DbConnections;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.SystemObject;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Deployment.Application;
using System.IO;
using System.Reflection;
using System.Windows.Forms;


namespace MeltaRex.Desktop.Ui.Managers.Settings
{
    public static class SettingsManager
    {

        #region Public properties

        /// <summary>
        /// Comes from the current session's connection settings, so a session must exist before
        /// this is read.
        /// </summary>
        public static int TimeOutInSeconds
        {
            get
            {
                return DesktopContextBase.CurrentSession.DbConnSettings.GetTimeOut();
            }
        }

        public static string DefaultActiveDirectoryLogonGroupName
        {
            get
            {
                return "PelsaRio Users";
            }
        }

        public static DocNode.NodeSortModeEnum SortModeNode { get; set; }

        /// <summary>
        /// Returns the update location only for a ClickOnce network deployment; otherwise it
        /// returns an empty string.
        /// </summary>
        public static string UpdaterPublishUrl
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                    return ad.UpdateLocation.OriginalString;
                }
                else return string.Empty;
            }
        }

        public static ImageList Current_Theme_ImageList
        {
            get
            {
                return DesktopContext.Context.imageListIconDefault;
            }
        }

        #endregion

        #region Caching of permissions, users and group members

        /// <summary>
        /// These caches are static and shared by the whole process, and they stay null until they
        /// are assigned.
        /// </summary>
        public static Dictionary<string, SystemObject> Document_Group_Access_Dictionary { get; set; }

        public static Dictionary<string, UserGroup> User_Group_Dictionary { get; set; }

        public static Dictionary<int, UserInfo> All_Group_Member_Dictionary { get; set; }

        #endregion

        #region readonly properties

        public static string AssemblyProduct
        {
            get
            {
                // Reads the product name from the running assembly's AssemblyProductAttribute, or
                // returns an empty string when none is declared.
                object[] allAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                
                if (allAttributes.Length == 0)
                    return string.Empty;

                return ((AssemblyProductAttribute)allAttributes[0]).Product;
            }
        }

        public static string DefaultIndexViewFilterTooltip
        {
            get
            {
                return "Filter out properties which have no documents";
            }
        }

        public static string DummyFolderName
        {
            get
            {
                return "...";
            }
        }

        /// <summary>
        /// Fixed limits are returned as constants: 100 here, and 5 and 10 below. Changing one
        /// changes it for every reader.
        /// </summary>
        public static int MaximumDocumentsSelected
        {
            get
            {
                return 100;
            }
        }

        public static int MaximumFilesCanOpenWithoutQuestion
        {
            get
            {
                return 5;
            }
        }

        public static int MaximumDocumentsCanDragToDesktop
        {
            get
            {
                return 10;
            }
        }

        #endregion

        #region Ribbon buttons

        public static object HomeMenuLayout { get; set; }
        
        #endregion

        #region Global class properties

        /// <summary>
        /// The ID of the current user's index queue node, read fresh from the session on each
        /// access.
        /// </summary>
        public static long DefaultAutoTakeupMeltaRexFolderId
        {
            get
            {
                return DesktopContextBase.CurrentSession.User_Index_Queue_Node.Node_ID;

            }
        }

        public static bool IsOfficeAddinsMoveDocuments { get; set; }

        #endregion

        #region concrete methods

        public static DbConn GetConnectionSettings()
        {
            return DesktopContextBase.CurrentSession.DbConnSettings;
        }
        
        /// <summary>
        /// tempPath is always set, and the result is the outcome of the existence check on that
        /// folder.
        /// </summary>
        public static bool GetTempPreviewFileFolder(out string tempPath)
        {
            tempPath = Domain.ConstsToRefactor.GetTempPreviewFolder();

            if (Domain.FilesAndFolders.Helper.CheckDirectoryExists(tempPath, "Temp Preview File Folder", false))
                return true;
            else return false;
        }

        public static bool GetIsFilterValuesOnSearchResults()
        {
            // The setting is turned into text and back, so it must read as True or False. Any
            // other text makes Convert.ToBoolean throw FormatException.
            return System.Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Filter_Values_On_Search_Results.ToString());
        }

        /// <summary>
        /// Falls back to 300 when the text is not an integer. For example, "45" gives 45, "abc" or
        /// null gives 300, and "-5" is accepted as -5.
        /// </summary>
        public static int GetConnectionTimeout(string time)
        {
            int val;

            if (!int.TryParse(time, out val))
                val = 300;

            return val;
        }

        #endregion


    }
}

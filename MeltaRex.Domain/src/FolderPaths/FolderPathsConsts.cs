/*
 * Builds the program's folder paths as strings. The data folder MeltaRex sits under the user's
 * local application data, with Logs, TakeUp, IO7 Import and Com Files In below it. Working folders
 * sit under the system temp path. Com Files In is split by source, each source with a TakeUp and a
 * Direct folder. Every path is recomputed on each access and only formatted here; nothing checks
 * or creates the folders. Parts are joined with backslashes, as on Windows.
 */
using System;
using System.IO;

namespace MeltaRex.Domain.FolderPaths
{
    public class FolderPathsConsts
    {
        public const string MELTAREX_DATA_FOLDER_NAME = "MeltaRex";
        public const string MELTAREX_TAKEUP_FOLDER_NAME = "TakeUp";

        /// <summary>
        /// With local application data at &lt;LocalAppData&gt;, this yields
        /// &lt;LocalAppData&gt;\MeltaRex.
        /// </summary>
        public static string MeltaRexDataAppDataPath => GetAppDataPath() + "\\" + MELTAREX_DATA_FOLDER_NAME;

        public static string StaticAppDataTempFolder
        {
            get
            {
                string tmpPath = Path.GetTempPath();
                // The separator is added only when missing, so "<temp>" and "<temp>\" both give
                // "<temp>\MeltaRex".
                if (!tmpPath.EndsWith(@"\")) tmpPath += @"\";
                return tmpPath + MELTAREX_DATA_FOLDER_NAME;
            }
        }

        public static string StaticAppDataPaperDocumentTempFolder
        {
            get
            {
                // Builds "<temp>\MeltaRex\PaperDocumemt"; the folder name is spelled exactly this
                // way, so renaming it would break existing paths.
                string tmpPath = Path.GetTempPath();
                if (!tmpPath.EndsWith(@"\")) tmpPath += @"\";
                return tmpPath + MELTAREX_DATA_FOLDER_NAME + @"\" + "PaperDocumemt";
            }
        }

        public static string StaticAppDataEFormTempFolder
        {
            get
            {
                // Same separator guard as above; yields <temp>\MeltaRex\EForm.
                string tmpPath = Path.GetTempPath();
                if (!tmpPath.EndsWith(@"\")) tmpPath += @"\";
                return tmpPath + MELTAREX_DATA_FOLDER_NAME + @"\" + "EForm";
            }
        }

        public static string StaticAppDataIoTemplateTempFolder
        {
            get
            {
                // Yields <temp>\MeltaRex\IoTemplate.
                string tmpPath = Path.GetTempPath();
                if (!tmpPath.EndsWith(@"\")) tmpPath += @"\";
                return tmpPath + MELTAREX_DATA_FOLDER_NAME + @"\" + "IoTemplate";
            }
        }

        //! don't temp as it may be unset. FolderPathsInterfaceTest.MeltaRexLogsFolder_Test
        public static string MeltaRexLogsFolder => MeltaRexDataAppDataPath + @"\" + @"Logs";

        //! don't temp as it may be unset. FolderPathsInterfaceTest.MeltaRexIO7ImportFolder_Test
        public static string MeltaRexIO7ImportFolder => MeltaRexDataAppDataPath + @"\" + @"IO7 Import";

        //! don't temp as it may be unset. FolderPathsInterfaceTest.Static_Com_Files_In_Excel_Direct_Folder_Test
        public static string ComFilesFolder => MeltaRexDataAppDataPath + @"\" + @"Com Files In";
        

        /// <summary>
        /// Yields the same string as MeltaRexDataAppDataPath + "\" + MELTAREX_TAKEUP_FOLDER_NAME.
        /// </summary>
        public static string PERSONAL_TAKEUP_FOLDER
        {
            get { return MeltaRexDataAppDataPath + @"\TakeUp"; }
        }


        public static string Static_Com_Files_In_SendTo_Takeup_Folder
        {
            // Com file folders follow <LocalAppData>\MeltaRex\Com Files In\<source>\TakeUp or
            // \Direct, for example ...\Com Files In\Send To\TakeUp. These TakeUp folders use
            // MELTAREX_TAKEUP_FOLDER_NAME. PERSONAL_TAKEUP_FOLDER uses its own literal, so
            // renaming the constant moves these folders but not that one.
            get { return ComFilesFolder + @"\Send To" + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }
        public static string Static_Com_Files_In_SendTo_Direct_Folder
        {
            get { return ComFilesFolder + @"\Send To" + @"\" + "Direct"; }
        }

        public static string Static_Com_Files_In_Outlook_Takeup_Folder
        {
            get { return ComFilesFolder + @"\Outlook"  + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }
        public static string Static_Com_Files_In_Outlook_Direct_Folder
        {
            get { return ComFilesFolder + @"\Outlook" + @"\" + "Direct"; }
        }

        public static string Static_Com_Files_In_FormStorm_Direct_Folder
        {
            get { return ComFilesFolder + @"\FormStorm" + @"\" + "Direct"; }
        }

        public static string Static_Com_Files_In_FormStorm_TakeUp_Folder
        {
            get { return ComFilesFolder + @"\FormStorm" + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }

        public static string Static_Com_Files_In_SmartSoft_Direct_Folder
        {
            get { return ComFilesFolder + @"\SmartSoft" + @"\" + "Direct"; }
        }

        public static string Static_Com_Files_In_SmartSoft_TakeUp_Folder
        {
            get { return ComFilesFolder + @"\SmartSoft" + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }
		
        public static string Static_Com_Files_In_Word_Takeup_Folder
        {
            get { return ComFilesFolder + @"\Word" + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }

        public static string Static_Com_Files_In_Word_Direct_Folder
        {
            get { return ComFilesFolder + @"\Word" + @"\" + "Direct"; }
        }

		
        public static string Static_Com_Files_In_Excel_Takeup_Folder
        {
            get { return ComFilesFolder + @"\Excel" + @"\" + MELTAREX_TAKEUP_FOLDER_NAME; }
        }

        public static string Static_Com_Files_In_Excel_Direct_Folder
        {
            get { return ComFilesFolder + @"\Excel" + @"\" + "Direct"; }
        }

        // this method is needed for Automated testing, so don't directly call IOrgAppDataPath()
        public static string GetAppDataPath()
        {
            // LocalApplicationData is per user, so each Windows user gets a separate MeltaRex data
            // folder.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }
    }
}

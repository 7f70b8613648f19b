using System.Linq;
using System.IO;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.TakeUp.Utilities;

namespace MeltaRex.Domain.TakeUp
{
    /// <summary>
    /// Moves files from a shared take-up folder into the personal take-up folder, up to the user's
    /// take amount.
    /// </summary>
    public class AdditionalSharedTakeUpFolderProcessor
    {
        readonly SessionBase _session;
        public string FolderPath;

        public AdditionalSharedTakeUpFolderProcessor(SessionBase session, string folderPath)
        {
            _session = session;
            FolderPath = folderPath;

            // Creates the personal folder in advance so that counting and moving files do not
            // fail.
            Helper.CheckDirectoryExists(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER, "", false);
        }

        public void Execute(bool isForceGetNextSet)
        {
            Process(isForceGetNextSet);
        }
        
        private void Process(bool isForceGetNextSet)
        {
            // A forced pull takes a full set no matter how many files are already in the personal
            // folder.
            if (isForceGetNextSet)
            {
                TakeNextSet();
            }
            else
            {
                // Get how Many files can we get
                int currentAmountInPersonalFolder = GetAmountOfFilesInPersonalTakeupFolder();
                // The take amount is converted to text and parsed again, so a value that is not an
                // integer throws FormatException.
                int maxDefaultAmount = GetAmountToGet(currentAmountInPersonalFolder, int.Parse(_session.User_Profile.UserProfileSettings.TakeUpTakeAmount.ToString()));

                // Return if no files are allowed to be taken
                if (maxDefaultAmount == 0)
                    return;

                // get the files
                string[] filesToTakeUp = GetFilesToProcess(FolderPath, maxDefaultAmount);

                // rename - transfer to personal folder
                ProcessTakeUpFiles(filesToTakeUp);
            }
        }

        // Returns default amount or adjusted difference based on current amount
        private int GetAmountToGet(int currentAmount, int maxAmountToProcess)
        {
            // We would not want to exceed the value so reduce to the max
            if (currentAmount < maxAmountToProcess)
                return maxAmountToProcess - currentAmount;

            return 0;
        }

        private int GetAmountOfFilesInPersonalTakeupFolder()
        {
            // Counts every file in the personal folder, including files the exclude filter would
            // ignore.
            return Directory.GetFiles(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length;
        }
        
        private void ProcessTakeUpFiles(string[] files)
        {
            // Move each file to the personal folder
            foreach (string path in files)
                Helper.TryMoveFile(path, FolderPathsConsts.PERSONAL_TAKEUP_FOLDER);
        }

        /// <summary>
        /// Applies the exclude filter before the limit, so excluded files never take up the quota.
        /// Order follows Directory.GetFiles, which is not guaranteed.
        /// </summary>
        private string[] GetFilesToProcess(string  folderPath, int amountToGet)
        {
            // Get files
            string[] files = System.IO.Directory.GetFiles(folderPath);

            // apply custom filters if in place
            files = TakeUpUtility.FilterFilesByExludeFilter(_session, files);

            // Take a restricted set of this
            if (files.Length > amountToGet)
                files = files.Take(amountToGet).ToArray();

            return files;
        }
        

        /// <summary>
        /// Public entry point that skips the personal-folder limit.
        /// </summary>
        public void TakeNextSet()
        {
            // we want X amount from team folder
            // Get files
            string[] filesToTakeUp = GetFilesToProcess(FolderPath, int.Parse(_session.User_Profile.UserProfileSettings.TakeUpTakeAmount.ToString()));

            // rename - transfer to personal folder
            ProcessTakeUpFiles(filesToTakeUp);
        }
    }
}

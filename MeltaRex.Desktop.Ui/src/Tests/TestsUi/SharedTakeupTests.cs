/*
 * Places twenty generated PDF files in the personal takeup folder and then pumps UI events so the
 * application can handle them. Each file is created on disk, any file of the same name already in
 * the folder is deleted, and the new file is moved in. The test makes no assertion.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi
{
    using Desktop.Ui.Tests.Standard;
    using Domain.Managers;
    using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
    using MeltaRex.Domain.FolderPaths;

    using System.IO;
    using Context;
    using Domain;
    using Domain.Docs;
    using Domain.FolderPaths;
    using Domain.OpenFile;
    using Standard.Doc;
    using Standard.FileCreator;
    using Views.Search;

    using ZendaRex.Helper;
    using NUnit.Framework;

    /// <summary>
    /// Tests for handling of all new documents that are on takeup - both personal and shared takeup
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class SharedTakeupTests
    {    
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
        }

        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public void AddDocsToTakeUup()
        {
            
            for (int count = 0; count < 20; count++)
            {
                // The file names run from "0.pdf" to "19.pdf".
                string fileName = count.ToString() + ".pdf";

                string path = QuickTests.CreatePdfFileOnDisk(fileName);

                string personalTakeupFilePath = FolderPathsConsts.PERSONAL_TAKEUP_FOLDER + @"\" + fileName;

                // File.Move throws if the destination exists, so a file left by an earlier run is
                // deleted first.
                if (File.Exists(personalTakeupFilePath))
                    File.Delete(personalTakeupFilePath);

                File.Move(path, personalTakeupFilePath); 
            }

             // takeup to personal

            QuickTests.WaitForUiEvents();
            QuickTests.WaitForUiEvents();
        }

    }
}

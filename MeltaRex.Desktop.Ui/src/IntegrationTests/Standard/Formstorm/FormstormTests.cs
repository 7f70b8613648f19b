/*
 * Runs an NUnit integration test that generates 50 Formstorm files under c:\test, with QuickTests
 * setup and teardown around each test.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Domain.FolderPaths;
using NUnit.Framework;
using System.IO;

namespace MeltaRex.Desktop.Ui.IntegrationTests.Standard.Formstorm
{
    class FormstormTests
    {
        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }
        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }
        [Test]
        public void Create50TestFiles()
        {
            TestFormstormFileCreator p = new TestFormstormFileCreator(50, @"c:\test");
            p.Run();
            // Joins the take-up folder constant, the creator's XML folder name and only the
            // file-name part of its XML path.
            string fullPath = FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder + "\\" + p.GetXmlFolderName() + "\\" + Path.GetFileName(p.GetXmlPath());
        }
    }
}

/*
 * Inserts a document, applies the IoCloud eform settings, and builds a document link with
 * IoCloudDocLinkMaker. Test and Test2 run the same steps and only require that Execute and GetUrl
 * throw no exception. Test3 covers only the setup steps. Test4 passes explicit constructor
 * arguments and compares the resulting URL exactly.
 */
using NUnit.Framework;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.IoErrorHandling.IoCloud;


namespace MeltaRex.Desktop.Ui.Tests.Standard.Eforms
{
    [TestFixture]
    public class EFormTests
    {

        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void Test()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickTests.SetupIoCloudEFormSettings();
            // Execute must run before GetUrl, since GetUrl reads what Execute produced.
            var mkr = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, doc);
            mkr.Execute();
            string url = mkr.GetUrl();
        }

        [TestCase]
        public void Test2()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickTests.SetupIoCloudEFormSettings();
            var mkr = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, doc);
            mkr.Execute();
            string url = mkr.GetUrl();
        }

        [TestCase]
        public void Test3()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickTests.SetupIoCloudEFormSettings();
        }

         [TestCase]
        public void Test4()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickTests.SetupIoCloudEFormSettings();

            // The extra positional arguments ("TEST", null, true, false, empty string) select a
            // different link than the two-argument constructor.
            var mkr = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, doc, "TEST", null, true, false, "");
            mkr.Execute();
            string url = mkr.GetUrl();

           // Exact string comparison, so any change to the host, the route, the settings from
           // SetupIoCloudEFormSettings or the key produced for this document makes the test fail.
           Assert.IsTrue(url == "http://localhost/external/OpenWithLogin?key=Kh4TKcSICOxxmNA0EdXQqQu4RMhAZJIz8KLowX7DjEI%3d");

        }

      

    }
}

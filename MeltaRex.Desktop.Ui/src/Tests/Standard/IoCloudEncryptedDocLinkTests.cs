/*
 * Two tests build an IoCloud link for a newly inserted document after loading the IoCloud e-form
 * settings. One test reads the HTML link and the other reads the URL.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    internal class IoCloudEncryptedDocLinkTests
    {
        [TestCase()]
        public void Test()
        {
            // Each test does its own setup at the start and calls teardown as its last statement;
            // there are no SetUp or TearDown methods.
            QuickTests.SetupTest();
            QuickTests.SetupIoCloudEFormSettings();

            var doc = QuickTests.InsertDoc_WithCacheUpdateWait();

            // Both tests only check that building the link does not throw; the result is never
            // asserted.
            var maker = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, doc);
            // Both tests call Execute before reading the HTML link or the URL.
            maker.Execute();
            var result = maker.GetHtmlLink();


            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void Test2()
        {
            QuickTests.SetupTest();
            QuickTests.SetupIoCloudEFormSettings();


            var doc = QuickTests.InsertDoc_WithCacheUpdateWait();

            var maker = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, doc);
            maker.Execute();
            // This test differs from the one above only in reading the URL instead of the HTML
            // link.
            var result = maker.GetUrl();


            QuickTests.TearDownTest();
        }
    }
}

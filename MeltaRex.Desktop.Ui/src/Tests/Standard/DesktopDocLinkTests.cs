/*
 * Checks the two link forms DesktopDocLinkMaker produces for document 1 after Execute. One is the
 * bare meltarex scheme link and the other is that link wrapped in an HTML paragraph anchor.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.CustomUrlProtocol;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    internal class DesktopDocLinkTests
    {
        [TestCase()]
        public void Test()
        {
            const int docId = 1;
            var maker = new DesktopDocLinkMaker(docId);
            // Execute runs before the getter is called, in both tests.
            maker.Execute();
            var result = maker.GetIrlLink();

            // The link is the scheme "meltarex:" plus the document id, so docId 1 gives
            // "meltarex:1".
            Assert.IsTrue(result == "meltarex:" + docId);
        }

        [TestCase()]
        public void Test2()
        {
            const int docId = 1;
            var maker = new DesktopDocLinkMaker(docId);
            maker.Execute();
            var result = maker.GetHtmlLink();

            // With docId 1 the expected HTML is <p><a href='meltarex:1'>Desktop Link</a></p>, with
            // single quotes around the href.
            Assert.IsTrue(result == "<p><a href='meltarex:" + docId + "'>Desktop Link</a></p>");
        }
    }
}

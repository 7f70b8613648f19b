/*
 * Saves the highlight colour Red for one inserted PDF and checks that the list view styling reads
 * that colour back. The styling helper is given a bare ListViewItem whose Tag holds the document,
 * so no list view control is created.
 */
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.Docs.Entities;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class HighlightDocColourTests
    {
        [TestCase()]
        public void HighlightTest()
        {
            QuickTests.SetupTest();
            var doc = DocInserterTests.InsertTestPdf();
            var selectedDocs = new ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>() { doc };

            var colour = new MeltaRex.Domain.DocInfoHighlightColourSaver(DesktopContextBase.CurrentSession,
                selectedDocs, "Red");
            colour.Invoke();

            var item = new System.Windows.Forms.ListViewItem();
            item.Tag = doc;
            var backColour = CommonFunction.GetStylingBackColourForListViewItem(item);

            // The check is on the colour's Name, which must equal the string Red that was passed
            // to the saver.
            Assert.IsTrue(backColour.Name == "Red");

            QuickTests.TearDownTest();
        }
    }
}

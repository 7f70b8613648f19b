/*
 * Checks that DocMoverForSuperAdmin_ActiveDocsToPublicNode moves documents from node 16 to node
 * 19, both for a single document and for a document with one added version. The NotMoved tests
 * build the same data without running the mover and check the documents are not at node 19, so the
 * Moved tests show the move comes from the mover. Each test calls SetupTest first and TearDownTest
 * last.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Docs.UseCases.DocMove;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class DocMoverForSuperAdmin_ActiveDocsToPublicNodeTests
    {
        [TestCase()]
        public void NotMovedTest()
        {
            QuickTests.SetupTest();
            QuickTests.InsertDocAtNodeId(16);
            // After SetupTest the inserted document is looked up as id 1, so the test relies on
            // ids starting at 1.
            var node = QuickTests.GetNodeContainingDocId(1);

            Assert.IsTrue(node.Node_ID != 19);
            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void MovedTest()
        {
            QuickTests.SetupTest();
            QuickTests.InsertDocAtNodeId(16);
            var request = new DocMoverForSuperAdmin_ActiveDocsToPublicNodeRequest(DesktopContextBase.CurrentSession, null, DesktopContextBase.CurrentSession.DateTime_Format);
            var mover = new DocMoverForSuperAdmin_ActiveDocsToPublicNode(request);
            // Execute is passed null, the same way the request was given null as its second
            // argument.
            mover.Execute(null);

            var node = QuickTests.GetNodeContainingDocId(1);

            Assert.IsTrue(node.Node_ID == 19);
            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void VersionNotMovedTest()
        {
            QuickTests.SetupTest();

            QuickTests.InsertDocAtNodeId(16);
            // The new version is looked up as id 2, the next id after the original.
            QuickTests.InsertNewVersionToDocId(1);

            var node = QuickTests.GetNodeContainingDocId(1);
            var secondNode = QuickTests.GetNodeContainingDocId(2);

            Assert.IsTrue(node.Node_ID != 19);
            Assert.IsTrue(secondNode.Node_ID != 19);

            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void VersionMovedTest()
        {
            QuickTests.SetupTest();

            QuickTests.InsertDocAtNodeId(16);
            QuickTests.InsertNewVersionToDocId(1);

            var request = new DocMoverForSuperAdmin_ActiveDocsToPublicNodeRequest(DesktopContextBase.CurrentSession, null, DesktopContextBase.CurrentSession.DateTime_Format);
            var mover = new DocMoverForSuperAdmin_ActiveDocsToPublicNode(request);
            mover.Execute(null);

            var node = QuickTests.GetNodeContainingDocId(1);
            var secondNode = QuickTests.GetNodeContainingDocId(2);

            Assert.IsTrue(node.Node_ID == 19);
            // This assert requires the version (id 2) to move to node 19 along with the original
            // (id 1).
            Assert.IsTrue(secondNode.Node_ID == 19);

            QuickTests.TearDownTest();
        }
    }
}

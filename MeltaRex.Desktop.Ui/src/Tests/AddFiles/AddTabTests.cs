/*
 * Tests for the ADD tab, run without a database. The first swaps a hand-built session into the
 * static DesktopContextBase._currentSession and restores the old one in a finally block, so later
 * tests never see it. The rest build WinForms controls on the STA thread the fixture asks for,
 * write a paper document to disk, or use reflection to compare private fields of the add-file
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles.V002;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.UserProfile;
using NUnit.Framework;
using ZendaRex.Helper.Folder;

namespace MeltaRex.Desktop.Ui.Tests.AddFiles
{
    /// <summary>
    /// The ADD tab's jobs as the program joins them: the Save To choice, the paper document and
    /// the Add Documents pane's tool strip; needs no database.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class AddTabTests
    {
        [Test]
        public void MyDocuments_IsTheFolderThatAddedFilesGoTo()
        {
            // GetUninitializedObject skips the constructors, so only the members set below hold
            // values and every other field stays at its default.
            var session = (DesktopSession) FormatterServices.GetUninitializedObject(typeof(DesktopSession));
            session.User_Profile = (UserProfile) FormatterServices.GetUninitializedObject(typeof(UserProfile));
            session.UserProfileSettings = new UserProfileXml();
            var factory = SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory);
            // Node_ID 4 is the value the assertion expects back from the getter.
            session.User_Documents_Node = new DocNode(factory.Create_Instance_IDA_Document_Group_Node()) { Node_ID = 4 };
            // The old session is kept so the finally block can put it back even when the assertion
            // fails.
            var previous = DesktopContextBase._currentSession;
            DesktopContextBase._currentSession = session;
            try
            {
                new ButtonClickHandler().AddToMyDocuments();

                // The getter should return the Node_ID of User_Documents_Node once
                // AddToMyDocuments has set the Save To choice on the current session.
                Assert.AreEqual(4, new AddDocsToNodeGetter(session, null).GetNodeToAddDocuments(false));
            }
            finally
            {
                DesktopContextBase._currentSession = previous;
            }
        }

        [Test]
        public void APaperDocument_IsAnRtfFileWhoseShortGuidTheAddListTakesOff()
        {
            string path = PaperDocument.WritePaperDocumentToPath();

            StringAssert.StartsWith(@"{\rtf", File.ReadAllText(path));
            // The written path carries a short GUID, and the file name must read plainly once it
            // is removed.
            StringAssert.EndsWith(@"\Paper Document.rtf", FolderUtility.Remove_ShortGuid_FromPath(path));
        }

        private class ClickedStrip : ToolStripEx
        {
            internal void Send(int message, Point at)
            {
                // The point is packed as Win32 mouse messages expect, with Y in the high 16 bits
                // and X in the low ones; for example, (5, 3) gives (3 << 16) | 5 = 196613.
                var m = Message.Create(Handle, message, IntPtr.Zero, (IntPtr) ((at.Y << 16) | at.X));
                // WndProc is protected, so this subclass calls it directly, which bypasses the
                // message queue.
                WndProc(ref m);
            }
        }

        /// <summary>
        /// A click on the strip of a window without the focus, whose mouse moves the strip drops,
        /// still clicks the button under it.
        /// </summary>
        [Test]
        public void AClickOnTheStripOfAnUnfocusedWindow_ClicksItsButton()
        {
            var strip = new ClickedStrip();
            bool clicked = false;
            strip.Items.Add(new ToolStripButton("Save All", null, (sender, e) => clicked = true));
            using (var form = new Form())
            using (var other = new Form())
            {
                form.Controls.Add(strip);
                form.Show();
                other.Show();
                // Activating the second form takes the focus from the strip's form, which is the
                // case under test.
                other.Activate();
                // The point sits 2 pixels inside the button's corner, so the hit test lands on the
                // button.
                var at = strip.Items[0].Bounds.Location + new Size(2, 2);

                // These are mouse move, left button down and left button up, sent in that order.
                strip.Send(0x200, at);
                strip.Send(0x201, at);
                strip.Send(0x202, at);
            }

            // The handler set the captured flag while the forms were still open, so the check can
            // run after they are disposed.
            Assert.IsTrue(clicked);
        }

        /// <summary>
        /// A yes/no index box finds the values it was given by id and as its first item.
        /// </summary>
        [Test]
        public void AYesNoIndexBox_FindsTheValuesItWasGiven()
        {
            var yes = new IoItemIndexValue(7, "Yes", 1, null, null, null);
            var box = new IndexToolComboBoxBit(null) { DisplayMember = "DisplayName" };
            box.SetItems(new List<IoItemIndexValue> { yes, new IoItemIndexValue(8, "No", 1, null, null, null) }, true, 2);

            box.SetSelectedItemById(8);

            Assert.AreEqual("No", box.GetText());
            // AreSame requires the very instance that was passed in, not an equal copy.
            Assert.AreSame(yes, box.GetFirstItem());
        }

        /// <summary>
        /// The add-file manager's document filer hands e-mail attachments to that manager's
        /// office add-in filer.
        /// </summary>
        [Test]
        public void TheAddFileManagersDocFiler_HoldsItsOfficeAddinFiler()
        {
            var manager = new AddFileManagerV002();
            var fields = BindingFlags.Instance | BindingFlags.NonPublic;
            // The fields are looked up by name, so renaming either of them makes GetField return
            // null and the test throws.
            var docFiler = (DocFiler)typeof(AddFileManagerV002).GetField("_docFiler", fields).GetValue(manager);

            Assert.AreSame(typeof(AddFileManagerV002).GetField("_comAddinFilerFiler", fields).GetValue(manager), docFiler._interactor._docFilerXComAddin);
        }
    }
}

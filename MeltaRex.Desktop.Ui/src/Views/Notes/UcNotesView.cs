/*
 * Shows the note history of one selected document and lets the user add a note to it. A caller
 * picks the document with LoadByDocumentInfo, which stores it in selectedDoc and runs RefreshAll.
 * RefreshAll enables the toolbar, LoadNotes reads the document's notes from the database, and
 * ShowNotes renders them, newest first, into one read-only rich text box. The new-note editor sits
 * in the top split panel, which opens from the add button or by itself when the document has no
 * notes. Save writes the editor's content as a new note, reloads the history and raises
 * EventSaveNoteClicked, while _numberOfNotes holds the last rendered count behind HasNotes and
 * GetNoOfNotes.
 */
namespace MeltaRex.Desktop.Ui.Views.Notes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using ZendaRex.Helper.UnManagedCode;
    using MeltaRex.DataInterface;
    using MeltaRex.Desktop.Ui.Base;
    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Desktop.Ui.Managers;
    using MeltaRex.Domain;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.NetTiers.Data;
    using MeltaRex.NetTiers.Entities;
    using MeltaRex.NetTiers.Services;

    using RichTextBoxExtended;

    /// <summary>
    /// The uc notes view.
    /// </summary>
    public partial class UcNotesView : UserControl
    {
        #region Constants and Fields

        /// <summary>
        /// The _number of notes.
        /// </summary>
        private int _numberOfNotes = 0;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UcNotesView"/> class.
        /// </summary>
        public UcNotesView()
        {
            this.InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);

            // The toolbar stays disabled until RefreshAll runs with a document selected, so Add,
            // Save and Refresh cannot act while selectedDoc is null.
            this.toolStrip1.Enabled = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets selected doc.
        /// </summary>
        public Doc selectedDoc { get; set; }

        #endregion

        /// <summary>
        /// The toolstrip refresh_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reads the notes from the database again; with no document it clears the
            // history and disables the toolbar instead.
            this.RefreshAll();
        }

        /// <summary>
        /// The toolstrip save_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void toolStripSave_Click(object sender, EventArgs e)
        {
            // With no document selected, or no text in the editor, Save does nothing.
            if (this.selectedDoc == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.txtNewNote.RichTextBox.Text))
            {
                return;
            }

            var blSecurityManager =
                new MeltaRex.Domain.Managers.BLSecurityManager(DesktopContextBase.CurrentSession);

            // When security is on, the current user needs Edit access to the document; without it
            // a warning naming the document ID is shown and nothing is written.
            if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
            {
                if (!blSecurityManager.User_Has_Access_To_Document(
                    DesktopContextBase.CurrentSession.Current_User_ID, 
                    this.selectedDoc.Document_ID, 
                    SecurityAccess.EnumBitAccessMaskDocument.Edit))
                {
                    MessageManager.Show_Warning(
                        string.Format(
                            MeltaRex.Domain.MessageStrings.Message_Access_Denied_Cannot_Edit_Document, 
                            this.selectedDoc.Document_ID));

                    return;
                }
            }

            // The insert and the DeepLoad of the new note share one transaction, which is
            // committed only after both calls return.
            TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction();
            transactionManager.BeginTransaction();

            // Both the RTF and the plain text of the editor are stored; the RTF keeps the
            // formatting that the history view renders later.
            DocumentNote documentNote = DocumentNoteServiceBase.CreateDocumentNote(
                this.selectedDoc.Document_ID,
                DesktopContextBase.CurrentSession.Current_User_ID,
                DateTime.Now,
                this.txtNewNote.RichTextBox.Rtf,
                this.txtNewNote.RichTextBox.Text);
            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentNoteProvider.Insert(transactionManager, documentNote);
            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentNoteProvider.DeepLoad(transactionManager, documentNote);

            transactionManager.Commit();

            // The history is reloaded from the database so the new note appears at the top, and
            // then the editor is emptied for the next note.
            this.LoadNotes();
            this.txtNewNote.RichTextBox.Rtf = string.Empty;

            // Subscribers are notified only after the note is committed and the history has been
            // redrawn.
            if (this.EventSaveNoteClicked != null)
            {
                EventArgs emptyArgs = new EventArgs();
                this.EventSaveNoteClicked(this, emptyArgs);
            }
        }

        /// <summary>
        /// The txt new note_ link clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtNewNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            CommonFunction.Run_File_Process(e.LinkText, null, null, false, false, null);
        }

        /// <summary>
        /// The clear.
        /// </summary>
        internal void Clear()
        {
            // Forgets the document and empties the history panel; a later RefreshAll then sees a
            // null selectedDoc and disables the toolbar.
            this.selectedDoc = null;
            this.pnlNoteHistory.Controls.Clear();
        }

        /// <summary>
        /// The toolstrip add note_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void toolStripAddNote_Click(object sender, EventArgs e)
        {
            this.ToggleNewNote();
        }

        /// <summary>
        /// The toggle new note.
        /// </summary>
        private void ToggleNewNote()
        {
            // Each call flips the editor panel between hidden and shown and sets the splitter to
            // 60, which matches the panel's minimum size, so Save is enabled only while the editor
            // is visible.
            this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
            this.splitContainer1.SplitterDistance = 60;
            this.btnToolStripCommonSave.Enabled = !this.splitContainer1.Panel1Collapsed;

            if (!this.splitContainer1.Panel1Collapsed)
            {
                this.ShowNewNote();
            }

            this.Refresh();
        }

        /// <summary>
        /// The show new note.
        /// </summary>
        private void ShowNewNote()
        {
            // Puts the placeholder prompt in the editor and adds a click handler that clears it
            // when the user first clicks into the text.
            this.txtNewNote.RichTextBox.Text = "Add new note...";
            this.txtNewNote.RichTextBox.Click += this.RichTextBox_Click;

            this.txtNewNote.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The rich text box_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void RichTextBox_Click(object sender, EventArgs e)
        {
            // The handler removes itself first, so only the first click after ShowNewNote wipes
            // the text, later clicks leave the user's typing untouched, and that first click also
            // enables Save.
            this.txtNewNote.RichTextBox.Click -= this.RichTextBox_Click;
            this.txtNewNote.RichTextBox.Text = string.Empty;
            this.btnToolStripCommonSave.Enabled = true;
        }

        /// <summary>
        /// The load by document info.
        /// </summary>
        /// <param name="documentInfo">
        /// The document info.
        /// </param>
        internal void LoadByDocumentInfo(Doc documentInfo)
        {
            // Stores the document and reloads; the editor then opens by itself if the document has
            // no notes.
            this.selectedDoc = documentInfo;
            this.RefreshAll();
            this.ShowNotesIfNoneOnLoad();
        }

        /// <summary>
        /// The load by document info.
        /// </summary>
        /// <param name="documentInfoList">
        /// The document info list.
        /// </param>
        internal void LoadByDocumentInfo(List<Doc> documentInfoList)
        {
            // Only a list holding exactly one document with a non-negative ID is loaded; a null,
            // empty or multi-document list leaves the current document and view unchanged.
            if (documentInfoList != null && documentInfoList.Count == 1 && documentInfoList[0].Document_ID >= 0)
            {
                this.selectedDoc = documentInfoList[0];
                this.RefreshAll();
                this.ShowNotesIfNoneOnLoad();
            }
        }

        /// <summary>
        /// The show notes if none on load.
        /// </summary>
        private void ShowNotesIfNoneOnLoad()
        {
            // shows/hides notes depending if document has notes..
            this.splitContainer1.Panel1Collapsed = this.HasNotes();

            // HasNotes reads the count set by the RefreshAll just before, so a document with 0
            // notes gives Panel1Collapsed false and the editor opens with its placeholder.
            if (!this.splitContainer1.Panel1Collapsed)
            {
                this.ShowNewNote();
            }
        }

        /// <summary>
        /// The refresh all.
        /// </summary>
        internal void RefreshAll()
        {
            // With no document the history is wiped and the toolbar disabled; otherwise the
            // toolbar is enabled and the notes are reloaded.
            if (this.selectedDoc == null)
            {
                this.ClearNotes();
                this.toolStrip1.Enabled = false;
            }
            else
            {
                this.toolStrip1.Enabled = true;
                this.LoadNotes();
            }
        }

        /// <summary>
        /// The load notes.
        /// </summary>
        private void LoadNotes()
        {
            if (this.selectedDoc == null)
            {
                return;
            }

            var blSecurityManager =
                new MeltaRex.Domain.Managers.BLSecurityManager(DesktopContextBase.CurrentSession);

            // When security is on, reading notes requires Open access; without it a warning is
            // shown and the history box keeps whatever it showed before.
            if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
            {
                if (!blSecurityManager.User_Has_Access_To_Document(
                    DesktopContextBase.CurrentSession.Current_User_ID,
                    this.selectedDoc.Document_ID,
                    SecurityAccess.EnumBitAccessMaskDocument.Open))
                {
                    MessageManager.Show_Warning(
                        string.Format(
                            MeltaRex.Domain.MessageStrings.Message_Access_Denied_Cannot_Open_Document, 
                            this.selectedDoc.Document_ID));
                    return;
                }
            }

            // The query runs in its own transaction, which the using block disposes even if a call
            // inside throws.
            TList<DocumentNote> notes = new TList<DocumentNote>();
            using (TransactionManager transactionManager =
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction();

                notes = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentNoteProvider.GetByDocumentId(
                    transactionManager, 
                    this.selectedDoc.Document_ID);
                // Sorted oldest first here; ShowNotes walks the list in reverse so the newest note
                // lands at the top. DeepLoad loads the notes' related entities, among them the
                // UserIdSource that GetNote reads for each header.
                notes.Sort("DateCreated ASC");
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentNoteProvider.DeepLoad(notes);

                // commit and clean up
                transactionManager.Commit();
            }

            this.rtbNotesHistory.ReadOnly = true;

            // An empty result clears the box and resets the count to zero, so the previous
            // document's notes do not stay on screen.
            if (notes.Count == 0)
            {
                this.ClearNotes();
            }
            else
            {
                this.ShowNotes(notes);
            }
        }

        /// <summary>
        /// The clear notes.
        /// </summary>
        private void ClearNotes()
        {
            // Layout is suspended while the RTF and count are reset, then resumed in reverse order
            // of suspension.
            this.pnlNoteHistory.SuspendLayout();
            this.rtbNotesHistory.SuspendLayout();
            this.rtbNotesHistory.Rtf = string.Empty;
            this._numberOfNotes = 0;
            this.rtbNotesHistory.ResumeLayout();
            this.pnlNoteHistory.ResumeLayout();
        }

        /// <summary>
        /// The show notes.
        /// </summary>
        /// <param name="notes">
        /// The notes.
        /// </param>
        private void ShowNotes(TList<DocumentNote> notes)
        {
            this.pnlNoteHistory.SuspendLayout();
            this.rtbNotesHistory.SuspendLayout();
            // The box is emptied first, so the first note in the loop takes the branch that sets
            // its RTF directly.
            this.rtbNotesHistory.Rtf = string.Empty;
            this._numberOfNotes = notes.Count;
            
            // For notes A, B, C sorted oldest first, Reverse yields C, B, A: C fills the empty
            // box, Merge appends B below it, then A, giving C, B, A from top to bottom with a
            // blank line between each.
            foreach (DocumentNote childNote in notes.Reverse())
            {
                // An empty box has nothing to merge with, so the first note replaces its content
                // outright.
                if (string.IsNullOrWhiteSpace(this.rtbNotesHistory.Text))
                {
                    this.rtbNotesHistory.Rtf = this.GetNote(childNote);
                }
                else
                {
                    this.rtbNotesHistory.Rtf = this.Merge(this.rtbNotesHistory.Rtf, this.GetNote(childNote));    
                }
            }

            // The history stays display-only; on Windows its caret is then hidden so no text
            // cursor blinks inside it.
            this.rtbNotesHistory.ReadOnly = true;

            // Only Windows has user32's caret to hide.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                UnManagedCodeManager.HideCaret(this.rtbNotesHistory.Handle);

            this.rtbNotesHistory.ResumeLayout();
            this.pnlNoteHistory.ResumeLayout();
        }

        /// <summary>
        /// The merge.
        /// </summary>
        /// <param name="s1">
        /// The s 1.
        /// </param>
        /// <param name="s2">
        /// The s 2.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string Merge(string s1, string s2)
        {
            // Each text goes in at the caret as its pasted copy would, without the clipboard: under
            // Mono, SelectAll on a box that is not shown selects nothing, so the cut hands on an
            // empty text whose paste throws.
            RichTextBox rtbfinal = new RichTextBox();
            // s1 is inserted into an empty scratch box and two line breaks are appended to leave a
            // blank line. AppendText moves the caret to the end, so s2 is inserted after them, and
            // the combined RTF is returned.
            rtbfinal.SelectedRtf = s1;
            rtbfinal.AppendText(Environment.NewLine);
            rtbfinal.AppendText(Environment.NewLine);
            rtbfinal.SelectedRtf = s2;
            return rtbfinal.Rtf;
        }

        /// <summary>
        /// The get note.
        /// </summary>
        /// <param name="note">
        /// The note.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetNote(DocumentNote note)
        {
            // Builds the header "login name - creation time" in the theme's bold font in a scratch
            // box, then Merge puts the note body below it. NoteText must therefore hold RTF, since
            // Merge inserts it as SelectedRtf.
            RichTextBox rtb1 = new RichTextBox();
            rtb1.Font = ThemeState.ThemeSettings.GetTextBoldFont();
            rtb1.AppendText(note.UserIdSource.UserLoginName + " - "
                + note.DateCreated);

            return this.Merge(rtb1.Rtf, note.NoteText);
        }

        internal bool HasNotes()
        {
            // True only after ShowNotes has rendered at least one note; ClearNotes and empty loads
            // reset the count to zero.
            return this._numberOfNotes > 0;
        }

        internal int GetNoOfNotes()
        {
            // Returns the number of notes last rendered, or 0 after a clear or an empty load.
            return this._numberOfNotes;
        }
    }
}

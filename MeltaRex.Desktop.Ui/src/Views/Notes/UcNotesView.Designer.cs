namespace MeltaRex.Desktop.Ui.Views.Notes
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The uc notes view.
    /// </summary>
    partial class UcNotesView
    {
        #region Constants and Fields

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The panel 5.
        /// </summary>
        private Panel panel5;

        /// <summary>
        /// The toolStripDelete.
        /// </summary>
        private ToolStripButton toolStripDeleteNote;

        /// <summary>
        /// The toolstrip separator 3.
        /// </summary>
        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// The toolstrip add note.
        /// </summary>
        private ToolStripButton btnToolStripAddNote;

        /// <summary>
        /// The toolstrip refresh.
        /// </summary>
        private ToolStripButton btnToolStripCommonRefresh;

        /// <summary>
        /// The toolstrip label group name.
        /// </summary>
        private ToolStripLabel toolStripLabelGroupName;

        /// <summary>
        /// The toolstrip separator 1.
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// The toolstrip save.
        /// </summary>
        private ToolStripButton btnToolStripCommonSave;

        /// <summary>
        /// The toolstrip1.
        /// </summary>
        private MeltaRex.Desktop.Ui.Base.ToolStripEx toolStrip1;

        /// <summary>
        /// The pnl note history.
        /// </summary>
        private Panel pnlNoteHistory;

        /// <summary>
        /// The txt new note.
        /// </summary>
        private RichTextBoxExtended.RichTextBoxExtended txtNewNote;

        /// <summary>
        /// The split container 1.
        /// </summary>
        private SplitContainer splitContainer1;

        /// <summary>
        /// The pnl main.
        /// </summary>
        private Panel pnlMain;

        private RichTextBox rtbNotesHistory;

        #endregion

        #region Public Events

        public event EventHandler EventSaveNoteClicked;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcNotesView));
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlNoteHistory = new System.Windows.Forms.Panel();
            this.rtbNotesHistory = new System.Windows.Forms.RichTextBox();
            this.txtNewNote = new RichTextBoxExtended.RichTextBoxExtended();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.toolStrip1 = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.btnToolStripAddNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripCommonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelGroupName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripCommonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripDeleteNote = new System.Windows.Forms.ToolStripButton();
            this.pnlNoteHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(720, 518);
            this.panel5.TabIndex = 27;
            // 
            // pnlNoteHistory
            // 
            this.pnlNoteHistory.AutoScroll = true;
            this.pnlNoteHistory.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlNoteHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNoteHistory.Controls.Add(this.rtbNotesHistory);
            this.pnlNoteHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoteHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlNoteHistory.Name = "pnlNoteHistory";
            this.pnlNoteHistory.Size = new System.Drawing.Size(720, 493);
            this.pnlNoteHistory.TabIndex = 32;
            // 
            // rtbNotesHistory
            // 
            this.rtbNotesHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.rtbNotesHistory.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtbNotesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNotesHistory.Location = new System.Drawing.Point(0, 0);
            this.rtbNotesHistory.Name = "rtbNotesHistory";
            this.rtbNotesHistory.ReadOnly = true;
            this.rtbNotesHistory.Size = new System.Drawing.Size(718, 491);
            this.rtbNotesHistory.TabIndex = 0;
            this.rtbNotesHistory.Text = "";
            // 
            // txtNewNote
            // 
            this.txtNewNote.AcceptsTab = false;
            this.txtNewNote.AutoWordSelection = true;
            this.txtNewNote.BackColor = System.Drawing.Color.White;
            this.txtNewNote.DetectURLs = true;
            this.txtNewNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNewNote.Location = new System.Drawing.Point(0, 0);
            this.txtNewNote.Name = "txtNewNote";
            this.txtNewNote.ReadOnly = false;
            this.txtNewNote.RichTextBox.AutoWordSelection = true;
            this.txtNewNote.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNewNote.RichTextBox.EnableAutoDragDrop = true;
            this.txtNewNote.RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewNote.RichTextBox.Location = new System.Drawing.Point(0, 0);
            this.txtNewNote.RichTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.txtNewNote.RichTextBox.Name = "rtb1";
            this.txtNewNote.RichTextBox.Size = new System.Drawing.Size(720, 82);
            this.txtNewNote.RichTextBox.TabIndex = 1;
            this.txtNewNote.RichTextBox.Text = "Add new note...";
            this.txtNewNote.RichTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtNewNote_LinkClicked);
            this.txtNewNote.ShowBold = true;
            this.txtNewNote.ShowCenterJustify = false;
            this.txtNewNote.ShowColors = true;
            this.txtNewNote.ShowCopy = false;
            this.txtNewNote.ShowCut = false;
            this.txtNewNote.ShowFont = true;
            this.txtNewNote.ShowFontSize = true;
            this.txtNewNote.ShowItalic = true;
            this.txtNewNote.ShowLeftJustify = false;
            this.txtNewNote.ShowOpen = false;
            this.txtNewNote.ShowPaste = false;
            this.txtNewNote.ShowRedo = false;
            this.txtNewNote.ShowRightJustify = false;
            this.txtNewNote.ShowSave = false;
            this.txtNewNote.ShowStamp = true;
            this.txtNewNote.ShowStrikeout = true;
            this.txtNewNote.ShowToolBarText = false;
            this.txtNewNote.ShowUnderline = true;
            this.txtNewNote.ShowUndo = false;
            this.txtNewNote.Size = new System.Drawing.Size(720, 82);
            this.txtNewNote.StampAction = RichTextBoxExtended.StampActions.EditDateTime;
            this.txtNewNote.StampColor = System.Drawing.Color.Black;
            this.txtNewNote.TabIndex = 28;
            this.txtNewNote.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.txtNewNote.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.txtNewNote.Toolbar.Divider = false;
            this.txtNewNote.Toolbar.DropDownArrows = true;
            this.txtNewNote.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.txtNewNote.Toolbar.Margin = new System.Windows.Forms.Padding(2);
            this.txtNewNote.Toolbar.Name = "tb1";
            this.txtNewNote.Toolbar.ShowToolTips = true;
            this.txtNewNote.Toolbar.Size = new System.Drawing.Size(720, 20);
            this.txtNewNote.Toolbar.TabIndex = 0;
            this.txtNewNote.Toolbar.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtNewNote);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel1MinSize = 60;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlNoteHistory);
            this.splitContainer1.Size = new System.Drawing.Size(720, 493);
            this.splitContainer1.SplitterDistance = 82;
            this.splitContainer1.TabIndex = 22;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitContainer1);
            this.pnlMain.Controls.Add(this.toolStrip1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(720, 518);
            this.pnlMain.TabIndex = 25;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripAddNote,
            this.toolStripSeparator1,
            this.btnToolStripCommonSave,
            this.toolStripLabelGroupName,
            this.toolStripSeparator3,
            this.btnToolStripCommonRefresh,
            this.toolStripDeleteNote});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(720, 25);
            this.toolStrip1.SuppressHighlighting = true;
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnToolStripAddNote
            // 
            this.btnToolStripAddNote.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddNote.Image")));
            this.btnToolStripAddNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddNote.Name = "btnToolStripAddNote";
            this.btnToolStripAddNote.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripAddNote.ToolTipText = "New note";
            this.btnToolStripAddNote.Click += new System.EventHandler(this.toolStripAddNote_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripCommonSave
            // 
            this.btnToolStripCommonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripCommonSave.Enabled = false;
            this.btnToolStripCommonSave.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripCommonSave.Image")));
            this.btnToolStripCommonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripCommonSave.Name = "btnToolStripCommonSave";
            this.btnToolStripCommonSave.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripCommonSave.Text = "Save";
            this.btnToolStripCommonSave.Click += new System.EventHandler(this.toolStripSave_Click);
            // 
            // toolStripLabelGroupName
            // 
            this.toolStripLabelGroupName.Name = "toolStripLabelGroupName";
            this.toolStripLabelGroupName.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripCommonRefresh
            // 
            this.btnToolStripCommonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripCommonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripCommonRefresh.Image")));
            this.btnToolStripCommonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripCommonRefresh.Name = "btnToolStripCommonRefresh";
            this.btnToolStripCommonRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripCommonRefresh.Text = "Refresh";
            this.btnToolStripCommonRefresh.Click += new System.EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripDeleteNote
            // 
            this.toolStripDeleteNote.Enabled = false;
            this.toolStripDeleteNote.ForeColor = System.Drawing.Color.Black;
            this.toolStripDeleteNote.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDeleteNote.Image")));
            this.toolStripDeleteNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDeleteNote.Name = "toolStripDeleteNote";
            this.toolStripDeleteNote.Size = new System.Drawing.Size(60, 22);
            this.toolStripDeleteNote.Text = "Delete";
            this.toolStripDeleteNote.Visible = false;
            // 
            // UcNotesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel5);
            this.Name = "UcNotesView";
            this.Size = new System.Drawing.Size(720, 518);
            this.pnlNoteHistory.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

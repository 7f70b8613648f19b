/*
 * Shows one note: a header strip with the note's creation date and author name above a rich text
 * box that holds the note body as RTF. After construction the owner fills it by calling
 * SetRtfText, SetLoginName and SetDateCreated, in any order.
 */
namespace MeltaRex.Desktop.Ui.Views.Notes
{
    using System;
    using System.Windows.Forms;

    using RichTextBoxExtended;

    using MeltaRex.Desktop.Ui.Base;
    using MeltaRex.Domain;
    using MeltaRex.Domain.Context;
    using MeltaRex.Desktop.Ui.Managers;

    /// <summary>
    /// The UcNoteView class.
    /// </summary>
    public partial class UcNoteView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the UcNoteView class.
        /// </summary>
        public UcNoteView()
        {
            this.DoubleBuffered = true;

            this.InitializeComponent();
            // Theming runs after InitializeComponent so that the child controls it styles already
            // exist.
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// The sets the rtf text.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        internal void SetRtfText(string text)
        {
            this.txtHistoryNote.Rtf = text;
        }

        /// <summary>
        /// The sets the login name.
        /// </summary>
        /// <param name="loggedByName">
        /// The logged by name.
        /// </param>
        internal void SetLoginName(string loggedByName)
        {
            this.lblLoggedBy.Text = loggedByName;
        }

        /// <summary>
        /// The sets the date created.
        /// </summary>
        /// <param name="dateTime">
        /// The date time.
        /// </param>
        internal void SetDateCreated(DateTime dateTime)
        {
            // The session-wide display format is used so this date matches dates shown elsewhere
            // in the UI.
            this.lblDateCreated.Text = dateTime.ToString(SessionBase.Default_Display_DateTime_Format);
        }

        private void txtHistoryNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // A link clicked in the note body has its text passed to Run_File_Process, the same
            // way the new-note editor in UcNotesView handles links.
            CommonFunction.Run_File_Process(e.LinkText, null, null, false, false, null);
        }
    }
}

/*
 * Asks for, sets or removes a document's password. Exactly one Initalize method must run before
 * the dialog is shown; it picks the mode, sets the prompt and shows or hides the confirm box.
 * btnOk_Click then either compares the typed text with the stored sequence or checks it against
 * the confirm box. It calls SequenceService to save or delete, and closes with OK only when that
 * path succeeds.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// A document's password (its sequence code): asks for it before the document opens, sets a
    /// new one, or removes it once the password is given. OK means the password was right or the
    /// change was stored.
    /// </summary>
    public partial class SequenceView : MeltaRexDialogBox
    {
        /// <summary>
        /// The mode decides what btnOk_Click checks and whether it saves, deletes or only confirms.
        /// </summary>
        private enum SequenceMode
        {
            Locked,
            NewPassword,
            RemovePassword
        }

        private SequenceMode _mode;
        private Sequence _sequence;
        /// <summary>
        /// Only NewPassword mode sets _documentId; only Locked and RemovePassword modes set
        /// _sequence.
        /// </summary>
        private int _documentId;

        public SequenceView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        internal void InitalizeSequenceAsLocked(Sequence sequence)
        {
            _mode = SequenceMode.Locked;
            _sequence = sequence;
            ShowMode("This document is password protected. Enter its password:", false);
        }

        internal void InitalizeSequenceAsNewPassword(int documentId)
        {
            _mode = SequenceMode.NewPassword;
            _documentId = documentId;
            ShowMode("Enter a password for this document:", true);
        }

        internal void InitalizeSequenceAsRemovePassword(Sequence sequence)
        {
            _mode = SequenceMode.RemovePassword;
            _sequence = sequence;
            ShowMode("Enter the document's password to remove it:", false);
        }

        /// <summary>
        /// isConfirmed is true only for a new password, the one mode that compares two typed
        /// entries.
        /// </summary>
        private void ShowMode(string prompt, bool isConfirmed)
        {
            lblPrompt.Text = prompt;
            lblConfirm.Visible = isConfirmed;
            txtConfirm.Visible = isConfirmed;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            switch (_mode)
            {
                case SequenceMode.NewPassword:
                    // An empty password is rejected too, with the same mismatch warning.
                    if (txtPassword.Text.Length == 0 || txtPassword.Text != txtConfirm.Text)
                    {
                        MessageManager.Show_Warning("The passwords do not match.");
                        return;
                    }
                    new SequenceService().SaveSequenceForDocumentIdWithTransaction(_documentId, txtPassword.Text);
                    break;
                // Locked and RemovePassword both need the typed text to equal the stored sequence
                // exactly, with case counting.
                default:
                    if (txtPassword.Text != _sequence.Sequence)
                    {
                        MessageManager.Show_Warning("The password is not correct.");
                        return;
                    }
                    // Only RemovePassword deletes; in Locked mode a correct password just lets the
                    // dialog return OK.
                    if (_mode == SequenceMode.RemovePassword)
                        new SequenceService().DeleteByDocumentIdWithTransaction(_sequence.Id);
                    break;
            }
            // Reached only after a passed check and any save or delete; every warning path returns
            // earlier and leaves the dialog open for another try.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Sends the text in the box, as one script, to ExecuteSqlScript for the current session after a
 * yes/no confirmation, showing a wait cursor while it runs.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    /// <summary>
    /// Runs a SQL script that the super administrator types against the current database.
    /// </summary>
    public partial class UserControlRunCustomSql : UserControl
    {
        public UserControlRunCustomSql()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text does nothing and asks nothing.
            if (string.IsNullOrWhiteSpace(txtSql.Text)) return;
            if (MessageManager.Show_Question_YesNo("Run this script against the current database?") == DialogResult.No) return;
            // The finally restores the cursor even when the script throws; the exception then goes
            // on up and the success message is not shown.
            try
            {
                Cursor = Cursors.WaitCursor;
                new BLDocumentManager(DesktopContextBase.CurrentSession).ExecuteSqlScript(txtSql.Text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            MessageManager.Show_Information("Script run.");
        }
    }
}

/*
 * One row of the database list, which hands its work to a MultiDbInstancePresenter built in the
 * constructor from the connection settings, the list's presenter and the factory path. Login
 * state, login attempts and removal all go to that presenter, while the public styling methods
 * only change the back colour, the font and the label text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Connection;

namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
    /// <summary>
    /// One database of the multi-database list: its name, shown bold while it is the database in
    /// use, and a button to take it off the list.
    /// </summary>
    public partial class UcMultiDbInstanceView : UserControl
    {
        public UcMultiDbInstanceView(IConnectionSettings connSettings, MultiDbPresenter multiDbPresenter, string factoryPath)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            Presenter = new MultiDbInstancePresenter(this, connSettings, null, this, multiDbPresenter, factoryPath);
        }

        public MultiDbInstancePresenter Presenter { get; private set; }

        public Label LblName
        {
            get { return lblName; }
        }

        public bool IsLoggedIn
        {
            // Asked of the presenter on every read; nothing is cached here.
            get { return Presenter.IsLoggedIn(); }
        }

        public void TryLogin()
        {
            Presenter.TryLogin();
        }

        public void SetName(string name)
        {
            lblName.Text = name;
        }

        public void StyleAsDefault()
        {
            BackColor = SystemColors.GradientInactiveCaption;
        }

        public void StyleAsNotDefault()
        {
            BackColor = SystemColors.Control;
        }

        public void StyleNameToBold()
        {
            // The new font keeps the family and size but carries only the given style, so any
            // italic or underline is dropped.
            lblName.Font = new Font(lblName.Font, FontStyle.Bold);
        }

        public void StyleNameToRegular()
        {
            lblName.Font = new Font(lblName.Font, FontStyle.Regular);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Presenter.RemoveDb();
        }
    }
}

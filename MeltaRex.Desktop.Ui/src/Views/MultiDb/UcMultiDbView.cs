/*
 * Keeps one UcMultiDbInstanceView per database in a scrolling panel, on top of a MultiDbPresenter
 * passed to the base class. The internal methods add, clear and list those rows, and the add
 * button asks the presenter for a new database.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
    /// <summary>
    /// Lists the databases the user works with, one row each; clicking a row switches the program
    /// to that database.
    /// </summary>
    public partial class UcMultiDbView : MeltaRexUserControl
    {
        public UcMultiDbView()
            : base(new MultiDbPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void AddDatabase(UcMultiDbInstanceView dbInstance)
        {
            pnlDatabases.Controls.Add(dbInstance);
        }

        internal void ClearDatabases()
        {
            pnlDatabases.Controls.Clear();
        }

        internal List<UcMultiDbInstanceView> GetMultiDbControls()
        {
            var controls = new List<UcMultiDbInstanceView>();
            // Each child is cast to UcMultiDbInstanceView, so any other control in pnlDatabases
            // makes this throw.
            foreach (UcMultiDbInstanceView dbInstance in pnlDatabases.Controls) controls.Add(dbInstance);
            return controls;
        }

        private void btnAddDatabase_Click(object sender, EventArgs e)
        {
            ((IMultiDbPresenter)GetPresenter()).AddDatabase();
        }
    }
}

/*
 * Dockable read-only grid that shows the access rule list: on load it asks BLSecurityManager for a
 * DataSet and binds the grid to that set's table named DATA.
 */
using System;
using System.Data;
using System.Windows.Forms;


using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Desktop.Ui.Views
{
    public partial class SecurityRulesView : MeltaRexDockableView
    {
        #region Constructor
        public SecurityRulesView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
        #endregion

        #region Form Event Handlers

        private void Form_IO_Security_Rules_Load(object sender, EventArgs e)
        {
            BLSecurityManager bl_sm = new BLSecurityManager(DesktopContextBase.CurrentSession);

            DataSet ds = bl_sm.Select_Access_Rule_List();
            // When the data source is a DataSet, the grid needs DataMember to choose which of the
            // set's tables to show.
            dataGridView1.DataSource = ds;
            // Specify a table name.
            dataGridView1.DataMember = "DATA";
        }
        private void Form_IO_SecurityRules_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Functions
        #endregion

        #region Overrides
        #endregion
    }
}

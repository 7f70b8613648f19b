/*
 * Shows the current user's saved searches plus shared ones in a drop-down and returns the chosen
 * search's id as text. The constructor loads and deduplicates the list and preselects the incoming
 * id; the OK handler closes only when something is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks one of the user's own or the shared saved searches; the value is its id.
    /// </summary>
    public partial class FormSelectSavedSearchId : FormSelectValueBase
    {
        public FormSelectSavedSearchId(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            var service = new SearchService();
            // GroupBy on SearchId keeps each id's first occurrence, so a search that is both the
            // user's own and shared appears once, at its own-list position.
            var searches = service.GetMySavedSearchList(DesktopContextBase.CurrentSession.Current_User_ID)
                .Concat(service.GetSharedSavedSearches())
                .GroupBy(s => s.SearchId).Select(g => g.First()).ToList();
            cmbSearch.DisplayMember = "SearchDisplayName";
            cmbSearch.DataSource = searches;
            short id;
            if (short.TryParse(value, out id))
                cmbSearch.SelectedItem = searches.FirstOrDefault(s => s.SearchId == id);
        }

        public override string GetGeneratedValue()
        {
            var search = (MeltaRex.NetTiers.Entities.Search) cmbSearch.SelectedItem;
            // No selection yields an empty string.
            return search == null ? string.Empty : search.SearchId.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the form stays open.
            if (cmbSearch.SelectedItem == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

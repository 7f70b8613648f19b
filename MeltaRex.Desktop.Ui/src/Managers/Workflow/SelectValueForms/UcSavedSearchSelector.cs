/*
 * Fills a combo with the current user's own saved searches and the shared ones, and converts the
 * selection to and from the search id as a string. InitalizeControl must run before SetValue,
 * which only searches the loaded items.
 */
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks one of the saved searches the user can see, his own and the shared ones. Its value is
    /// the search's id.
    /// </summary>
    public partial class UcSavedSearchSelector : UserControl
    {
        public UcSavedSearchSelector()
        {
            InitializeComponent();
        }

        internal void InitalizeControl()
        {
            cmbSearch.Items.Clear();
            var service = new SearchService();
            // Grouping on SearchId keeps one entry per search, the first one seen, so a search
            // that is both the user's own and shared appears once, as the own copy.
            foreach (var search in service.GetMySavedSearchList(DesktopContextBase.CurrentUserId).Concat(service.GetSharedSavedSearches())
                                          .GroupBy(val => val.SearchId).Select(val => val.First()))
                cmbSearch.Items.Add(search);
        }

        internal string GetGeneratedValue()
        {
            var search = (Search)cmbSearch.SelectedItem;
            return search == null ? string.Empty : search.SearchId.ToString();
        }

        internal void SetValue(string value)
        {
            // A value that matches no loaded search leaves the current selection unchanged.
            foreach (Search search in cmbSearch.Items)
                if (search.SearchId.ToString() == value) cmbSearch.SelectedItem = search;
        }
    }
}

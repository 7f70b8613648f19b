/*
 * Runs the search once, while the dialog is being built, and keeps the id of every document it
 * finds. It shows how many there are in the label. OK then passes those ids and the two checkbox
 * choices to SaveFileOut.SaveFileListOut. Because the search runs in the constructor, the list
 * stays fixed for the life of the dialog. The parameterless constructor searches with no criteria
 * and both flags false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Views.ExportDocumentsToDisk
{
    /// <summary>
    /// Saves the documents that a search finds into a folder, each optionally with its properties
    /// in an XML file.
    /// </summary>
    public partial class ExportDocumentsToDiskView : MeltaRexDialogBox
    {
        private readonly List<int> _docIds;

        public ExportDocumentsToDiskView()
            : this(new List<SearchCriteria>(), false, false)
        {
        }

        public ExportDocumentsToDiskView(List<SearchCriteria> criterias, bool? isAllVersions, bool? isCaseSensitive)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "ExportDocumentsToDiskView";
            var session = DesktopContextBase.CurrentSession;
            // Null criteria become an empty list, and null flags become false, before the search
            // is called.
            var found = new BLDocumentManager(session).SelectPagedDocumentGroupBySearchCriterias(criterias ?? new List<SearchCriteria>(),
                isAllVersions ?? false, 1, 1, isCaseSensitive ?? false, false, session.DbConnSettings.SqlFullTextInstalled, 1, int.MaxValue, true);
            _docIds = found.Documents.Select(d => d.Document_ID).ToList();
            lblCount.Text = _docIds.Count + " documents found.";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no ids found, OK does nothing, and the dialog stays open with its DialogResult
            // unset.
            if (_docIds.Count == 0) return;
            SaveFileOut.SaveFileListOut(_docIds, chkWithXml.Checked, chkOnlyUserDefined.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}

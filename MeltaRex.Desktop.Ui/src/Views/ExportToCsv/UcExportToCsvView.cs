using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.AdvSearch;

namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    /// <summary>
    /// Exports the documents of a search to a CSV file: one column per search column, each of
    /// which can be renamed and placed, with an optional header line.
    /// </summary>
    public partial class UcExportToCsvView : UserControl
    {
        private IExportToCsvPresenter _presenter;

        public UcExportToCsvView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void InitalizeControl(AdvSearchMaker data)
        {
            _presenter = new ExportToCsvPresenter(this, data);
        }

        private void chkFileHeaderText_CheckedChanged(object sender, EventArgs e)
        {
            txtFileHeaderText.Enabled = chkFileHeaderText.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            _presenter.Browse();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            _presenter.Export();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            _presenter.CloseForm();
        }
    }
}

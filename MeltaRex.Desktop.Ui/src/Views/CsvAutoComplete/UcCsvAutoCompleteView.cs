using System;
using System.Data;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using ZendaRex.Helper.Csv;

namespace MeltaRex.Desktop.Ui.Views.CsvAutoComplete
{
    /// <summary>
    /// Shows the rows of a CSV file, read with its first row as the column names, in a grid.
    /// </summary>
    public partial class UcCsvAutoCompleteView : MeltaRexUserControl
    {
        /// <summary>
        /// The rows of the CSV file loaded last.
        /// </summary>
        public DataTable _dt;

        public UcCsvAutoCompleteView()
            : base(new CsvAutoCompletePresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void btnLoadCsv_Click(object sender, EventArgs e)
        {
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialogCsv) != DialogResult.OK) return;
            _dt = new CsvImportManager().ReadCsvFileToDataTable(openFileDialogCsv.FileName, true);
            dataGridCsv.DataSource = _dt;
        }
    }
}
